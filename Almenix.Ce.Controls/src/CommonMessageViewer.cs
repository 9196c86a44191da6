/*
 * Shows a modal MessageViewer and returns the DialogResult it closes with. The shorter Show
 * overloads fill in defaults and pass down to the ten-argument one: no icon, OK buttons, timeout
 * flag off, a timeout value of 10, and no action, messages or images. The twelve-argument overload
 * builds the dialog the same way, also hands it a Function and a minimum show time, and passes
 * back what that Function returned. Each call creates, shows and disposes its own dialog.
 */
using Almenix.Common.Logging;
using Almenix.Opr.Instrumentation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public static class CommonMessageViewer
    {
        /// <summary>
        /// The header is empty, so the caption button ends up with no text.
        /// </summary>
        public static DialogResult Show(string message)
        {
            return Show(string.Empty, message);
        }

        public static DialogResult Show(string header, string message)
        {
            return Show(header, message, MessageViewButtons.OK, MessageViewIcon.None);
        }

        public static DialogResult Show(string header, string message, MessageViewButtons buttons)
        {
            return Show(header, message, buttons, MessageViewIcon.None);
        }

        public static DialogResult Show(string header, string message,MessageViewButtons buttons, MessageViewIcon icon)
        {
            // Passing false for enableTimeout does not stop a countdown: the dialog turns it on
            // itself for the Information icon, so such a dialog counts down from 10 and closes.
            return Show(header, message, buttons, icon, null, false, 10, null, null, null); 
        }

        public static DialogResult Show(string header, string message, MessageViewButtons buttons, MessageViewIcon icon, Control parent, bool enableTimeout, int timeoutValue, Action action, List<MessageViewer.DialogMessage> messages, List<MessageViewer.DialogImage> images)
        {
            using (MessageViewer dialog = new MessageViewer
            {
                Message = message,
                Caption = header,
                MessageViewButtons = buttons,
                MessageViewIcon = icon,
                TimeoutValue = timeoutValue,
                EnableTimeout = enableTimeout,
                Action = action,
                Messages=messages,
                Images=images
            })
            {
                // ShowDialog blocks until a button or the countdown closes the form, and the using
                // block disposes the dialog only after the result is returned.
                dialog.MakeModal();
                return dialog.ShowDialog();
            }
        }

        public static DialogResult Show(string header, string message, MessageViewButtons buttons, MessageViewIcon icon,
                                        Control parent, out object functionResult, bool enableTimeout, int timeoutValue, int minimumShowTime, Func<object> func, List<MessageViewer.DialogMessage> messages, List<MessageViewer.DialogImage> images)
        {
            // An out parameter must be assigned first, so the FunctionResult handed to the dialog
            // below is always null.
            functionResult = null;

            using (MessageViewer dialog = new MessageViewer
            {
                Message = message,
                Caption = header,
                MessageViewButtons = buttons,
                MessageViewIcon = icon,
                TimeoutValue = timeoutValue,
                MinimumShowTime = minimumShowTime,
                EnableTimeout = enableTimeout,
                Messages = messages,
                Images = images,
                FunctionResult = functionResult,
                Function = func
            })
            {
                dialog.MakeModal();
                var result = dialog.ShowDialog();
                // The result is read before the using block disposes of the dialog. The dialog
                // runs Function when its countdown ends, so this is null when the user closed it
                // first.
                functionResult = dialog.FunctionResult;
                return result;
            }
        }
    }
}
