/*
 * Holds a button's caption, enabled state and handler as public fields, all set by the constructor
 * and open to change afterwards.
 */
using System;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Model
{
    public class ButtonContext
    {
        public delegate void ButtonActions(object sender, EventArgs args);

        /// <summary>
        /// button显示文字
        /// </summary>
        public string text;
        /// <summary>
        /// button是否可用
        /// </summary>
        public bool enabled;
        /// <summary>
        /// 按钮执行动作
        /// </summary>
        public ButtonActions buttonActions;

        public ButtonContext(string text, bool enabled, ButtonActions actions)
        {
            this.text = text;
            this.enabled = enabled;
            this.buttonActions = actions;
        }

        /// <summary>
        /// Runs the delegate passed in, not the stored buttonActions field, with a null sender and
        /// null args; a null argument throws NullReferenceException.
        /// </summary>
        public void performedActions(ButtonActions actions)
        {
            actions(null,null);
        }
    }
}
