/*
 * Holds the settings for an alert popup and the outcome reported once it closes.
 */
using System;
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.UiHelpers
{
    public class AlertPopupBuilder
    {
        public AlertTypes AlertType { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public bool MessageCenter { get; set; }
        public AlertTextSizes MessageTextSize { get; set; }
        public string Button1Text { get; set; }
        public string Button2Text { get; set; }

        /// <summary>
        /// Defaults to a centred, standard-size success alert with an empty title and message.
        /// Button1Text is "OK" and Button2Text is empty.
        /// </summary>
        public AlertPopupBuilder()
        {
            this.AlertType = AlertTypes.Success;
            this.Title = string.Empty;
            this.Message = string.Empty;
            this.MessageCenter = true;
            this.MessageTextSize = AlertTextSizes.Standard;
            this.Button1Text = "OK";
            this.Button2Text = string.Empty;
        }
    }

    public class AlertPopupResult
    {
        public DateTime CompletedDateTime { get; set; }
        public int ButtonSelected { get; set; }

        /// <summary>
        /// ButtonSelected starts at -1 and CompletedDateTime at DateTime.MinValue until something
        /// sets them.
        /// </summary>
        public AlertPopupResult()
        {
            this.CompletedDateTime = new DateTime();
            this.ButtonSelected = -1;
        }
    }

}
