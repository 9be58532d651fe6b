/*
 * Wraps a Java games API object for C#, either around an existing native pointer or by building a
 * new Java instance from a GoogleApiClient.
 */
using System;
using Google.Developers;
namespace Com.Google.Android.Gms.Games
{
	public class Games_BaseGamesApiMethodImpl<R> : JavaObjWrapper where R: Com.Google.Android.Gms.Common.Api.Result {
		/// <summary>
		/// JNI-style class name: slashes separate packages and '$' marks the nested class.
		/// </summary>
		private const string CLASS_NAME = "com/google/android/gms/games/Games$BaseGamesApiMethodImpl";
		public Games_BaseGamesApiMethodImpl(IntPtr ptr) : base(ptr) {
		}
		public Games_BaseGamesApiMethodImpl(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1) {
			CreateInstance(CLASS_NAME, new object[]{arg_GoogleApiClient_1});
		}
	}
}
