using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

// C2S Common Module Unity C# Sample source.

// primary implementation at native platform.
public static class CommonModuleDelegate {
	
	// storing the player's dataId by String
	public static string didString;
	// storing the player's vid by String
	public static string vidString;
	// storing the player's currentVid by String
	public static string currentVidString;
	// storing the player's usedVid by String
	public static string usedVidString;
	// storing the player's authorized state for C2S Sns by Boolean
	public static bool isAuthorizedBoolean = false;
	
	// delegate for completion fo C2SModule api.
	private static C2SModule.CompletionHandler delegateApiHandler;
	
	
	#region publics..

	// primary log. use for develop only..
	public static void Log( string _logString ) {
		// A null string is dropped rather than printed.
		if ( null == _logString )
			return;
		
		string _message = "log : " + _logString;
		
		System.Console.WriteLine( _message );
	}
	/// <summary>
	/// A null error is a no-op, so callers can pass _error without checking it first.
	/// </summary>
	public static void Log( C2SModule.Error _error ) {
		if ( null == _error )
			return;
		
		string _message = "error log( " + _error.code + " ) : " + _error.message;
		
		System.Console.WriteLine( _message );
	}

	public static void _C2S_Init () {
	}
	
	// sample of completion for sns.. it's your choice.
	private static bool _C2S_GetLoginType () {
		// True only for a Korean system language; the enum values are compared as ints.
		int _nativeString = (int)Application.systemLanguage;
		Log( "Application.systemLanguage.ToString () : " + Application.systemLanguage.ToString () );
		
		return ( _nativeString == (int)SystemLanguage.Korean ) ;
	}
	
	// sample completion for api of C2SModule..
	// implementing the delegate in after sns api called.. it's your choice.
	// _api : api type by C2SModule.Api
	// _data : parameters, return values for _api..
	// _error : error if Api have error..
	private static void _C2S_ApiHandler ( C2SModule.Api _api, C2SModule.Parameter _data, C2SModule.Error _error ) {
		// show the api..
		Log ( "api => " + _api.ToString () );

		// The response is logged before any error check, so failed calls are logged too.
		Log ( Json.Serialize ( _data ) );
		
		Log ( _error );
		
		switch ( _api ) {
		    // when select api..
			case C2SModule.Api.C2S_Sns_Select:
			
			Log ( "C2SModule.iOS.Sns.GetLoginType () : " + C2SModule.Sns.GetLoginType () );
			
			if ( null != _error ) {
				// do any error handling..
				return;
			}

			// storing the player's data..
			isAuthorizedBoolean = (bool)_data[ "isAuthorized" ];
			// did is read with "as", so a non-string value is stored as null. The isAuthorized
			// cast above throws instead.
			didString = ( _data[ "did" ] as string );

			// sample using, code, login after select api..
			if ( true == _data.ContainsKey( "autoLoginType" ) ) {
				// Only "platform" and "guest" start a follow-up login. Any other value, or no
				// autoLoginType, does nothing more.
				switch ( _data[ "autoLoginType" ] as string ) {
				    // login after select api..
				    case "platform":
						C2SModule.Error _loginError = null;
						
						if ( false == C2SModule.Sns.Login ( null, out _loginError ) ) {
							// error handling..
							Log ( _loginError );
						}
						break;
					case "guest":
						C2SModule.Error _getError;
						
						C2SModule.Parameter _guestData = new C2SModule.Parameter ();
						// A guest login is requested with type "guest". The login case below
						// checks the same type to choose the local path.
						_guestData[ "type" ] = "guest";
						if ( false == C2SModule.Sns.Login ( _guestData, out _getError ) ) {
							// error handling..
							Log ( _getError );
						}
						break;
				}
			}			
			
			break;
			// login..
			case C2SModule.Api.C2S_Sns_Login:
			
			if ( null != _error ) {
				// do any error handling..
				return;
			}
			
			// storing the player's data..
			if ( true == _data.ContainsKey( "type" ) &&
				 _data[ "type" ] as string == "select" ) {
				// A select response carries both the current and the used vid. Both are sent back
				// in a second Login of type select, each paired with profile data.
				currentVidString = ( _data[ "currentVid" ] as string );
				usedVidString = ( _data[ "usedVid" ] as string );
				
				C2SModule.Parameter _currentVidData = new C2SModule.Parameter ();
				_currentVidData[ "vid" ] = currentVidString;
				{
					C2SModule.Parameter _currentData = new C2SModule.Parameter ();
					_currentData[ "Name" ] = "test1";
					_currentData[ "Level" ] = "1";
					_currentData[ "Gold" ] = "11";
					_currentData[ "Cash" ] = "111";
					
					_currentVidData[ "data" ] = _currentData;
				}
				
				C2SModule.Parameter _usedVidData = new C2SModule.Parameter ();
				_usedVidData[ "vid" ] = usedVidString;
				{
					C2SModule.Parameter _currentData = new C2SModule.Parameter ();
					_currentData[ "Name" ] = "test2";
					_currentData[ "Level" ] = "2";
					_currentData[ "Gold" ] = "22";
					_currentData[ "Cash" ] = "222";
					
					_usedVidData[ "data" ] = _currentData;
				}
					
				C2SModule.Parameter _selectData = new C2SModule.Parameter ();
				_selectData[ "type" ] = "select";
				_selectData[ "currentVidData" ] = _currentVidData;
				_selectData[ "usedVidData" ] = _usedVidData;
				
				C2SModule.Error _getVidError;
				// return the vid of current login..
				
				if ( false == C2SModule.Sns.Login ( _selectData, out _getVidError ) ) {
					// error handling..
					Log ( _getVidError );
				}
			} else {
				// Other login types carry a single vid.
				vidString = ( _data[ "vid" ] as string );
			}
			
			Log ( "load cash data" );
			// Guest logins skip the server data load and open 1_Playfirst. Every other type
			// requests data and opens 2_HubUserScene.
			bool _isLoadLocal = false;
			if ( true == _data.ContainsKey( "type" ) ) {
				switch ( _data [ "type" ] as string ) {
				    case "guest":
						_isLoadLocal = true;
					break;
				}
			}
			
			if ( false == _isLoadLocal ) {
				// The handler is created once and reused for later loads.
				if ( null == delegateApiHandler ) {
					delegateApiHandler = CommonModuleDelegate._C2S_GetCashHandler;
				}
				if ( false == C2SModule.Sns.LoadData ( null, ref _error, delegateApiHandler ) ) {
					// error handling..
					Log ( _error );
				}

				// The scene load starts right after the LoadData request, not from its callback.
				AsyncOperation _async = Application.LoadLevelAsync( "2_HubUserScene" );
			} else {
				AsyncOperation _async = Application.LoadLevelAsync( "1_Playfirst" );				
			}
			
			break;
		    // logout..
		    case C2SModule.Api.C2S_Sns_Logout:
			
			if ( null != _error ) {
				// do any error handling..
				return;
			}
			// Goes back to the title scene only when logout succeeds.
			AsyncOperation _logoutAsync = Application.LoadLevelAsync( "0_Title" );
			
			break;
			case C2SModule.Api.C2S_IAP_Finish:
			// when finish complete of iap..

			// do any..
			break;
			// restore..
			case C2SModule.Api.C2S_IAP_Restore:
			
			if ( null != _error ) {
				// do any error handling..
				Log ( "Api.Inapp_Restore error : " + _error.code );
				
				return;
			}
			
			break;
			// purchase..
			case C2SModule.Api.C2S_IAP_Purchase:
			
			if ( null != _error ) {
				// do any error handling..
				Log ( "Api.Inapp_Purchase error : " + _error.code );
				
				return;
			}
			
			
			// reflash..
			GameObject _cashObject = GameObject.FindGameObjectWithTag ( "cash" );
			// The tag lookup gives null when no active object is tagged "cash", so scenes without
			// the label skip this.
			if ( null != _cashObject ) {
				Log ( "cash object find" );
				UILabel _cashText = _cashObject.GetComponent<UILabel>();
				if ( null != _cashText ) {
				}
			}
			
			C2SModule.Parameter _finishData = new C2SModule.Parameter ();
			// Finish runs only after a purchase with no error. A failed purchase returns above
			// without finishing.
			if ( false == C2SModule.Inapp.Finish ( null, ref _error ) ) {
				// error handling..
				Log ( _error );
			}
			
			break;
			default:
			break;
		}
	}
	
	// example by save..
	// use core data..
	private static void _C2S_GetCashHandler ( C2SModule.Parameter _data, C2SModule.Error _error ) {
		Log ( Json.Serialize ( _data ) );
		Log ( _error );
		
		if ( null != _error ) {
			// error handling..
			return;
		}
		
		// get and set data..
		if ( null != _data ) {
			// The "data" field is a JSON string inside the response, so it is decoded a second
			// time.
			if ( true == _data.ContainsKey ( "data" ) ) {
				string _dataString = _data [ "data" ] as string;
				IDictionary _values = ( Json.Deserialize ( _dataString ) as IDictionary );
			}
		}

		// find the cash text and set the cash..
		GameObject _cashObject = GameObject.FindGameObjectWithTag ( "cash" );
		if ( null != _cashObject ) {
			Log ( "cash object find" );
			UILabel _cashText = _cashObject.GetComponent<UILabel>();
			if ( null != _cashText ) {
				// do any.. and set..
			}
		}
	}
	#endregion	
}
