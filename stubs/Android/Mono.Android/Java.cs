// Stand-in for Mono.Android's Java.Lang: the base of every Android object, and its class name.
namespace Java.Lang
{
    public class Object
    {
        public Class Class => new Class(GetType());
    }

    public class Class
    {
        public Class(System.Type type) { SimpleName = type.Name; }

        public string SimpleName { get; }
    }
}
