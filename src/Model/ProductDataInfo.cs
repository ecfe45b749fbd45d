namespace EVMETOR.AutoMess.Model
{
    /// <summary>
    /// 产品数据库配置（GlobalVar.DataConfigFile 中的一个节点）
    /// </summary>
    public class ProductDataInfo
    {
        /// <summary>
        /// 配置节点名
        /// </summary>
        public string key { get; set; }
        /// <summary>
        /// 配置节点id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 产品显示名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 产品编号（EProducts 的值）
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 服务器名称
        /// </summary>
        public string ExampleName { get; set; }
        /// <summary>
        /// 数据库端口
        /// </summary>
        public string DBPort { get; set; }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DBName { get; set; }
        /// <summary>
        /// 数据库账号
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 数据库密码（明文）
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 产品编码（EProducts 的名称）
        /// </summary>
        public string Product { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 服务状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 服务状态名称
        /// </summary>
        public string StatusName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 绑定时间
        /// </summary>
        public string BindingTime { get; set; }
    }
}
