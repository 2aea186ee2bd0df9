/*
 * Static billing-transaction helpers that, as written, ignore their arguments: the insert returns
 * a new random Guid, the update and the printed-count increment both return 1, and ConvertFromGuid
 * prepares a Guid for use as a database parameter value.
 */
using System;
using System.Data.SqlClient;

namespace MiriLio
{
    public class IxveliaRetailDAL_Local
    {
        public static Guid BillingTransaction_Insert(Guid storeId, Guid terminalId, Guid productId, Int32 billerId, Int16 tranSign, String barcode, String supplyNumber, Decimal scanValue, Decimal scanFee, Decimal scanFeeTax, Decimal paidTotal, DateTime expirationDate, Guid userId)
        {
            return Guid.NewGuid();
        }

        public static Int32 BillingTransaction_Update(Guid billingTransactionId, Guid saleItemId, DateTime tranDate, Int32 tranId, Int32 errorCode, String errorMessage, Guid userId)
        {
            return 1;
        }

        public static int BillingTransaction_PrintedCountIncrement(Guid billingTransactionId, Guid userId)
        {
            return 1;
        }

        public static Object ConvertFromGuid(Guid value)
        {
            // Guid.Empty becomes DBNull.Value, so an unset id is stored as NULL; any other Guid is
            // returned boxed as an object.
            return value == Guid.Empty ? DBNull.Value : (Object)value;
        }
    }
}
