using EVMETOR.AutoMess.DAL;

namespace EVMETOR.AutoMess.Service
{
    /// <summary>
    /// 基础返回值
    /// </summary>
    public class CloudBaseResponse<T>
    {
        /// <summary>
        /// 数据信息
        /// </summary>
        public T dataInfo { get; set; }
        /// <summary>
        /// 错误消息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回值
        /// </summary>
        public int returnCode { get; set; }
    }

    /// <summary>
    /// Paging envelope. records holds one page and total counts all matching rows. Property names
    /// are the JSON keys; Newtonsoft matches them ignoring case when reading.
    /// </summary>
    public class CloudPageResponse<T>
    {
        /// <summary>
        /// 数据信息
        /// </summary>
        public T records { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回值
        /// </summary>
        public int returnCode { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int current { get; set; }
        /// <summary>
        /// 每页行数
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总行数
        /// </summary>
        public int total { get; set; }
    }

    /// <summary>
    /// Balances are whole numbers here, and only surplusScore is decimal. createdTime and
    /// issuedDate are non-nullable DateTime, so a JSON null in either makes Newtonsoft throw, and
    /// PageMemberAccount reports that through err.
    /// </summary>
    public class CloudMemberAccountDTO
    {
        /// <summary>
        /// 总余额
        /// </summary>
        public int balance { get; set; }
        /// <summary>
        /// 会员用户ID
        /// </summary>
        public int branchId { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string branchName { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string branchNo { get; set; }
        /// <summary>
        /// 卡面号
        /// </summary>
        public string cardFaceNo { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string cardNo { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime createdTime { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 发行时间
        /// </summary>
        public System.DateTime issuedDate { get; set; }
        /// <summary>
        /// 账户编码
        /// </summary>
        public string memberAccount { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public int memberId { get; set; }
        /// <summary>
        /// 会员手机号
        /// </summary>
        public string memberMobile { get; set; }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string memberName { get; set; }
        /// <summary>
        /// 商户ID
        /// </summary>
        public int merchantId { get; set; }
        /// <summary>
        /// 次卡余额
        /// </summary>
        public int pettyBalance { get; set; }
        /// <summary>
        /// 返点余额
        /// </summary>
        public int rebateBalance { get; set; }
        /// <summary>
        /// 充值余额
        /// </summary>
        public int rechargeBalance { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 积分
        /// </summary>
        public decimal surplusScore { get; set; }
    }

    /// <summary>
    /// AES加密请求数据
    /// </summary>
    public class AesInfoDTO
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        public long merchantId { get; set; }

        /// <summary>
        /// 私密数据
        /// </summary>
        public string data { get; set; }
    }

    /// <summary>
    /// 非私密信息
    /// </summary>
    public class PrivateInfoDTO
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string branchNo { get; set; }

        /// <summary>
        /// 应用软件号
        /// </summary>
        public string appSoftwareNo { get; set; }

        /// <summary>
        /// 数据权限类型
        /// </summary>
        public int dataPermissionFlag { get; set; }

        /// <summary>
        /// 数据门店类型
        /// </summary>
        public string dataBranchNoArr { get; set; }

        /// <summary>
        /// 接口参数
        /// </summary>
        public object paramData { get; set; }
    }
}
