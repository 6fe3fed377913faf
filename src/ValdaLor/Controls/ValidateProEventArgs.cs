/*
 * Carries the result of validating one Windows Forms control between the code that raises the
 * event and its handlers. A new instance starts as passed, with the default check enabled and an
 * empty error text. Handlers may overwrite all three of these, while the control is fixed when the
 * instance is built.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public class ValidateProEventArgs : EventArgs
    {
        //---------------- 私有字段 ----------------
        /// <summary>
        /// 验证错误时的提示字符串
        /// </summary>
        private string errorString;
        /// <summary>
        /// 验证结果是否通过
        /// </summary>
        private bool validateOk;
        /// <summary>
        /// 是否执行默认的验证方法
        /// </summary>
        private bool performDefault;
        private Control control;


        //---------------- 构造方法 ----------------
        public ValidateProEventArgs()
        {
            ValidateOK = true;              //默认验证窗口总结果是通过的
            PerformDefault = true;          //默认执行默认的验证方法
            ErrorString = "";               //默认的提示字符串是空
        }
        public ValidateProEventArgs(Control control)
            : this()
        {
            // Control's setter is private, so only this constructor assigns it. Instances made
            // with the parameterless constructor keep a null Control.
            Control = control;
        }


        //---------------- public 属性 ----------------

        /// <summary>
        /// 验证错误时的提示字符串
        /// </summary>
        public string ErrorString
        {
            get { return errorString; }
            set { errorString = value; }
        }
        /// <summary>
        /// 验证结果是否通过
        /// </summary>
        public bool ValidateOK
        {
            get { return validateOk; }
            set { validateOk = value; }
        }
        /// <summary>
        /// 是否执行默认的验证方法
        /// </summary>
        public bool PerformDefault
        {
            get { return performDefault; }
            set { performDefault = value; }
        }
        public Control Control
        {
            get { return control; }
            private set { control = value; }
        }
    }
}
