/*
 * Clears the shared GlobalOrderAdapter and then returns every transaction fetched from the web
 * service.
 */
using System.Collections.Generic;
using LoyaltyApp.Common;
using TalteZa.Common.Models.Models;

namespace LoyaltyApp.Droid
{
	public static class Orders
    {
        public static IEnumerable<Transaction> GetTransactionData()
        {
			AppSettings.talreDex.Item.GlobalOrderAdapter = null;
			// Get All Transactions through the API.
			return Common.Webservice.GetAllTransactions();
        }
	}
}
