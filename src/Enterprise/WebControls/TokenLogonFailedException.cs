/*
 * Reports a failed token-based logon, extending LogonFailedException with the token that was tried
 * and an optional supplementary token; AutoLogonSAP puts its computed logical system in the
 * supplementary token.
 */
namespace AlraLios.Enterprise.WebControls {
	using System;

	public sealed class TokenLogonFailedException : LogonFailedException {

		/// <summary>
		/// Null unless a constructor that takes a token was used.
		/// </summary>
		public string Token { get { return _token; } }
		public string SupplementaryToken { get { return _supplementaryToken; } }

		private string _token = null;
		private string _supplementaryToken = null;

		internal TokenLogonFailedException() {
		}

		internal TokenLogonFailedException(string message) : base(message) {
		}

		internal TokenLogonFailedException(string message, Exception innerException) : base(message, innerException) {
		}

		internal TokenLogonFailedException(string message, Exception innerException, string token) : base(message, innerException) {
			_token = token;
		}

		internal TokenLogonFailedException(string message, Exception innerException, string system, string authentication, string token) : base(message, innerException, system, authentication) {
			_token = token;
		}

		/// <summary>
		/// Chains to the five-argument constructor, so Token, system and authentication are set as
		/// there before the supplementary token is stored.
		/// </summary>
		internal TokenLogonFailedException(string message, Exception innerException, string system, string authentication, string token, string supplementaryToken) : this(message, innerException, system, authentication, token) {
			_supplementaryToken = supplementaryToken;
		}
		
	}

}
