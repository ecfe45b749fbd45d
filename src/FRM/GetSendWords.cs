using System;
using System.Windows.Forms;

namespace EVMETOR.AutoMess.FRM
{
    /// <summary>
    /// 模板选择的回调：选中的短信内容经 CallbackEvent 交回，Control 为要填写的控件
    /// </summary>
    public class GetSendWords
    {
        public delegate void GetSendWordsDelegate(object sender, GetSendWordsEvent e);

        /// <summary>
        /// 选中短信内容时触发
        /// </summary>
        public event GetSendWordsDelegate CallbackEvent;

        /// <summary>
        /// 要填写短信内容的控件
        /// </summary>
        public Control Control { get; set; }

        /// <summary>
        /// 交回选中的短信内容
        /// </summary>
        public void Callback(string messing)
        {
            CallbackEvent?.Invoke(this, new GetSendWordsEvent { _messing = messing });
        }

        public class GetSendWordsEvent : EventArgs
        {
            /// <summary>
            /// 选中的短信内容
            /// </summary>
            public string _messing;
        }
    }
}
