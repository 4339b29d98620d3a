/*
 * Holds the outcome of a card validation.
 */
using System;

namespace Lorvonia.Core.UiHelpers
{
    public class CardValidationResult : Interfaces.ICardValidationResult
    {
        /// <summary>
        /// A new result reads as a failure. Success and IsDebit are false and every string is empty
        /// rather than null, so readers need no null checks.
        /// </summary>
        public CardValidationResult()
        {
			this.Success = false;
            this.Result = String.Empty;
			this.CardHash = String.Empty;
			this.CardReference = String.Empty;
			this.AuthCode = String.Empty;
			this.CardScheme = String.Empty;
			this.IsDebit = false;
		}

		public bool Success { get; set; }
		public string Result { get; set; }
		public string CardHash { get; set; }
        public string CardReference { get; set; }
		public string AuthCode { get; set; }
		public string CardScheme { get; set; }
		public bool IsDebit { get; set; }
     }
}
