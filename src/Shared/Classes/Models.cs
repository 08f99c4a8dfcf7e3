/*
 * Plain data holders for what the shop's service returns and what the app keeps on the device: a
 * user profile, a scanned barcode, a beacon's action, transactions and their lines, and messages.
 * Webservice.Read fills the service models by matching each property name to a reply child of the
 * same name, so renaming a property changes which field it reads. Only MessageModel carries SQLite
 * attributes.
 */
using System;
using SQLite;

namespace TalteZa.Common.Models.Models
{
    /// <summary>
    /// Webservice.UpdateUser sends every string property here except ReturnStatus, each as an
    /// element of the same name. Adding or renaming a string property therefore changes that
    /// request, and the int fault_code is never sent.
    /// </summary>
    public class UserModel
    {
        public string ReturnStatus { get; set; }
        public int fault_code { get; set; }
        public string CustomerId { get; set; }
        public string AddressId { get; set; }
        public string Miles { get; set; }
        public string Gender { get; set; }
        public string Givenname { get; set; }
        public string Middlename { get; set; }
        public string Surname { get; set; }
        public string Lastname { get; set; }
        public string Street { get; set; }
        public string Housenr { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Emailaddress { get; set; }
        public string Mobilenumber { get; set; }
        public string DateOfBirth { get; set; }
    }

    public class BarcodeModel
    {
        public string Barcode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Read converts with the invariant culture, so "12.50" gives 12.50, while "12,50" takes
        /// the comma as a thousands separator and gives 1250.
        /// </summary>
        public decimal Price { get; set; }
        public decimal SpecialPrice { get; set; }
    }

    public class BeaconModel
    {
        public string Return_status { get; set; }
        public int fault_code { get; set; }
        public int Action_id { get; set; }
        public string Notification_text { get; set; }
        public string Return_text { get; set; }
    }

    public class Transaction
    {
        public string Id { get; set; }
        public string Cashier { get; set; }
        public string TransactionDate { get; set; }
        public decimal TransactionValue { get; set; }
    }

    public class TransactionDetail
    {
        public string ItemId { get; set; }
        public string Brandname { get; set; }
        public string Categoryname { get; set; }
        public string ColorName { get; set; }
        public string Size { get; set; }
        public decimal UntiPrice { get; set; }
        public decimal DiscountPrice { get; set; }
        public string DiscountPriceStr { get; set; }
    }

    public class MessageModel
    {
        /// <summary>
        /// The database assigns Id on insert, so a new message can be built with Id left at zero.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public int Type { get; set; }
        public bool Read { get; set; }
        public DateTime Date { get; set; }
    }
}
