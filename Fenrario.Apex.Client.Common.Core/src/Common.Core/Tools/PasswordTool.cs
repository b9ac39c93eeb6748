/*
 * Round-trips a password through Windows DPAPI: the text is UTF-8 encoded and protected under the
 * caller's scope, and Decrypt must receive that same scope.
 */
using System.Security.Cryptography;
using System.Text;


namespace Fenrario.Apex.Client.Common.Core.Tools
{
	public static class PasswordTool
	{
		/// <summary>
		/// Must stay identical between calls, or Unprotect rejects earlier output.
		/// </summary>
		private static readonly byte[] _additionalEntropy = { 0x00, 0x00, 0x00, 0x00, 0x00 };


		public static byte[] Encrypt(string clearTextPassword, DataProtectionScope protectionScope)
		{
			return ProtectedData.Protect(Encoding.UTF8.GetBytes(clearTextPassword), _additionalEntropy, protectionScope);
		}


		public static string Decrypt(byte[] data, DataProtectionScope protectionScope)
		{
			var pwBytes = ProtectedData.Unprotect(data, _additionalEntropy, protectionScope);
			return Encoding.UTF8.GetString(pwBytes);
		}
	}
}
