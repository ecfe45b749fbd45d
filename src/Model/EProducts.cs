/*
 * Numbers the products from 0 to 8 with explicit values and attaches a Chinese display name to
 * each through DescriptionAttribute.
 */
using System.ComponentModel;

namespace EVMETOR.AutoMess.Model
{
    /// <summary>
    /// 产品；下拉框的序号即枚举值，6、7、8 为不再显示的旧产品
    /// </summary>
    public enum EProducts
    {
        [Description("社区店5.0")]
        eShop5 = 0,
        [Description("超市称重5.0")]
        eWeight5 = 1,
        [Description("美业5.5")]
        eBeauty5_5 = 2,
        /// <summary>
        /// ProductInfo spells out lowercased member names, for example EYBaby6 becomes eybaby6, so
        /// renaming a member changes what they must match.
        /// </summary>
        [Description("母婴6.0")]
        EYBaby6 = 3,
        [Description("服饰5.0")]
        eShopFS5 = 4,
        [Description("社区店XN6.0")]
        eShopXN6 = 5,
        [Description("社区店旧版")]
        eShop4 = 6,
        [Description("美业5.0")]
        eBeauty5 = 7,
        [Description("服饰旧版")]
        eShopFS = 8
    }
}
