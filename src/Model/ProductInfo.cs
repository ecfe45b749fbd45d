/*
 * Holds lowercase product codes as constants, one for each of the first six EProducts members
 * (values 0 to 5).
 */
namespace EVMETOR.AutoMess.Model
{
    /// <summary>
    /// 产品编码（EProducts 名称的小写，与 GlobalVar.AppCode.ToLower() 比较）
    /// </summary>
    public static class ProductInfo
    {
        /// <summary>
        /// Each value equals the lowercased EProducts member name, for example eBeauty5_5 becomes
        /// ebeauty5_5.
        /// </summary>
        public const string ehopESHOP5_DB_Name = "eshop5";
        public const string ehopEWEIGHT5_DB_Name = "eweight5";
        public const string ehopEBEAUTY5_DB_Name = "ebeauty5_5";
        public const string ehopYYT6_DB_Name = "eybaby6";
        public const string ehopFS5_DB_Name = "eshopfs5";
        public const string eShopXN6_DB_Name = "eshopxn6";
        /// <summary>
        /// The cylalix names are const aliases of the ehop ones, so both compare equal against the
        /// same code.
        /// </summary>
        public const string cylalixEWEIGHT5_DB_Name = ehopEWEIGHT5_DB_Name;
        public const string cylalixEBEAUTY5_DB_Name = ehopEBEAUTY5_DB_Name;
        public const string cylalixYYT6_DB_Name = ehopYYT6_DB_Name;
        public const string cylalixFS5_DB_Name = ehopFS5_DB_Name;
    }
}
