/*
 * Holds a fixed catalogue of six diamond packs, stored receipts, and prices reported by the store.
 * mtd_InitProducts must run first, because productsForGoogle starts empty and the lookups and
 * SetPriceTextC2U only find entries it added. A product code is an index into productsId, and it
 * also indexes productsForGoogle because the packs are appended in that same order. Receipts get
 * rising ids from receiptCount and are found or removed by id.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// nProductType and strPrice read type and formattedString, while price keeps the display price set
/// by mtd_InitProducts.
/// </summary>
public class InAppItem
{
	public int		count		= 0;		// 캐시 카운트
	public string 	pid		    = string.Empty;	// 상품
	public string 	freeCount	= string.Empty;	// 룩 이벤트. 보너스
	public string	formattedString = string.Empty;		// 화폐계산. 가격
	// 추가
	public string	price		= string.Empty;			// 화페표시 포함 가격
	public string	currencyCode = string.Empty;			// 화페 코드
	public ObjectTypeEnum 	type		= ObjectTypeEnum.NONE;	// 상품 타입
	public ObjectTypeEnum nProductType { get { return type; } }
	public string strPrice { get { return formattedString; } }
}

/// <summary>
/// id comes from receiptCount, and pid is set only when the receipt is added through AddReceipt.
/// </summary>
public class InAppReceipt
{
	public int		id			= 0;
	public string	receiptData;
	public string	signiture;
	public string	pid = string.Empty;	// product the receipt is for
}

public static class InAppMgr
{
	static public List<InAppItem> productsForGoogle	= new List<InAppItem>();
	/// <summary>
	/// Counts every receipt ever added; mtd_clearReceipts does not reset it, so ids stay distinct
	/// after a clear.
	/// </summary>
	static public int					receiptCount		= 0;
	static public List<InAppReceipt>	receipts			= new List<InAppReceipt>();
	static public List<InAppItem>		retrievedInAppItemList		= new List<InAppItem>();

	static string[] productsId =
	{
		"com.ralratia.castlefantasia2.android.google.global.normal.300diamonds",
		"com.ralratia.castlefantasia2.android.google.global.normal.550diamonds",
		"com.ralratia.castlefantasia2.android.google.global.normal.1250diamonds",
		"com.ralratia.castlefantasia2.android.google.global.normal.2700diamonds",
		"com.ralratia.castlefantasia2.android.google.global.normal.7200diamonds",
		"com.ralratia.castlefantasia2.android.google.global.normal.16000diamonds"
	};

	static public string GetProductIdAndroid( int code ) {
		string _ret = string.Empty;

		return _ret;
	}

	static public void mtd_InitProducts()
	{
		// Without six ids the indexing below would fail, so no packs are added.
		if ( productsId.Length < 6 )
			return;
		
		// Calling this twice appends six more packs, and the lookups then return the first match.
		InAppItem one300 = new InAppItem();
		one300.pid = productsId[0];
		one300.count = 300;
		one300.freeCount = "3000";

		one300.price = "$2.99";
		one300.type = ObjectTypeEnum.ITEM_DIA_300;
		productsForGoogle.Add(one300);
		
		InAppItem one600 = new InAppItem();
		one600.pid = productsId[1];
		one600.count = 550;
		one600.freeCount = "5000";
		one600.price = "$4.99";
		one600.type = ObjectTypeEnum.ITEM_DIA_550;
		productsForGoogle.Add(one600);
		
		
		InAppItem one1500 = new InAppItem();
		one1500.pid = productsId[2];
		one1500.count = 1250;
		one1500.freeCount = "10000";
		one1500.price = "$9.99";
		one1500.type = ObjectTypeEnum.ITEM_DIA_1250;
		productsForGoogle.Add(one1500);
		
		InAppItem one3200 = new InAppItem();
		one3200.pid = productsId[3];
		one3200.count = 2700;
		one3200.freeCount = "20000";
		one3200.price = "$19.99";
		one3200.type = ObjectTypeEnum.ITEM_DIA_2700;
		productsForGoogle.Add(one3200);
		
		InAppItem one10000 = new InAppItem();
		one10000.pid = productsId[4];
		one10000.count = 7200;
		one10000.freeCount = "50000";
		one10000.price = "$49.99";
		one10000.type = ObjectTypeEnum.ITEM_DIA_7200;
		productsForGoogle.Add(one10000);
		
		InAppItem one25000 = new InAppItem();
		one25000.pid = productsId[5];
		one25000.count = 16000;
		one25000.freeCount = "100000";
		one25000.price = "$99.99";
		one25000.type = ObjectTypeEnum.ITEM_DIA_16000;
		productsForGoogle.Add(one25000);
	}

	/// <summary>
	/// Returns the init-time price, not the store's formattedString, of the first pack of that
	/// type; the result is empty if there is none.
	/// </summary>
	static public string	mtd_getFormattedStringByType(ObjectTypeEnum objType)
	{
		for (int i = 0; i < productsForGoogle.Count; i++)
		{
			if (objType == productsForGoogle[i].type)
			{
				return productsForGoogle[i].price;
			}
		}

		return	string.Empty;
	}
	
	static public int GetProductCodeByProductId(string pid)
	{
		for (int i = 0; i < productsId.Length; i++)
		{
			if (productsId[i] == pid)
			{
				return i;
			}
		}

		return -1;
	}
	
	static public int mtd_addReceipt(string receiptData, string sigWithBase64)
	{
		// The counter is raised before use, so the first receipt gets id 1.
		receiptCount++;

		InAppReceipt newReceipt = new InAppReceipt();
		newReceipt.id = receiptCount;
		newReceipt.receiptData = receiptData;
		newReceipt.signiture = sigWithBase64;
		
		receipts.Add(newReceipt);
		return receiptCount;
	}

	/// <summary>A store receipt for the product pid (OnRecvPurchase): its data goes to the server.</summary>
	static public int AddReceipt(string pid, string receiptData)
	{
		int id = mtd_addReceipt(receiptData, string.Empty);
		// The new receipt is the last list element because mtd_addReceipt appends it; it is stored
		// with an empty signature.
		receipts[receipts.Count - 1].pid = pid;
		return id;
	}

	static public void	mtd_removeReceiptWithId(int Id)
	{
		for (int i = 0; i < receipts.Count; i++)
		{
			if (Id == receipts[i].id)
			{
				receipts.RemoveAt(i);
				return;
			}
		}
	}
	
	static public void mtd_clearReceipts()
	{
		receipts.Clear();
	}

	static public void Parse( string _items ) { SetPriceTextC2U( _items ); }

	// 2014.12.18
	// in app - item 정보 셋팅.
	static public void SetPriceTextC2U( string _items )
	{
		// initialize
		retrievedInAppItemList.Clear();

		Debug.Log( " call InitQUATALIAInAppItems-- " );

		// Null or empty input leaves the retrieved list empty and the catalogue prices unchanged.
		if( string.IsNullOrEmpty( _items ) )
		{
			Debug.Log( " empty items-- " );
			return;
		}

		JsonReader reader = new JsonReader( _items );

		InAppItem _item = null;

		// Items are built token by token: an object start saves the item in progress and starts a
		// new one, and an array end saves the last one. For [{"pid":"a"},{"pid":"b"}], item a is
		// saved when b starts, and b is saved at the array end.
		while( reader.Read() )
		{
			if( JsonWrapper.IsArrayEnd( reader ) )
			{
				if( _item != null ) 
					retrievedInAppItemList.Add( _item );
				_item = null;
				continue;

			} 
			else if( JsonWrapper.IsObject( reader ) )
			{
				if( _item != null )
					retrievedInAppItemList.Add( _item );
				_item = new InAppItem();
				continue;
			} 
			else if( JsonWrapper.IsPropertyName( reader ) && _item != null )
			{
				// Only pid, formattedString and currencyCode are read; other properties, and any
				// met before the first object, are skipped.
				if ( JsonWrapper.IsObjectPropertyString ( reader, "pid" ) ) {
					_item.pid = JsonWrapper.GetStringFromObject( reader );
				} else if ( JsonWrapper.IsObjectPropertyString ( reader, "formattedString" ) ) {
					_item.formattedString = JsonWrapper.GetStringFromObject( reader );
				} else if ( JsonWrapper.IsObjectPropertyString ( reader, "currencyCode" ) ) {
					_item.currencyCode = JsonWrapper.GetStringFromObject( reader );
				} else {
					continue;
				}
			}
		}

		// index 를 따로 쓰는 이유는 받아온 값과 기존 json 내의 값 document 의 index 가 다를수도 있기 때문에
		for( int j = 0; j < retrievedInAppItemList.Count; j++ )
		{
			// Store items with unknown ids are skipped, as are all of them if the catalogue was
			// never initialised and so has no entries.
			int code = GetProductCodeByProductId( retrievedInAppItemList[j].pid );

			if (code < 0)
				continue;
			
			if (code >= productsForGoogle.Count)
				continue;
			
			// An empty store price leaves the catalogue entry as it was.
			if ( string.IsNullOrEmpty ( retrievedInAppItemList [ j ].formattedString ) == false ) {
				string _refinedToString = string.Empty;

				// ios case
				if(  Application.platform == RuntimePlatform.IPhonePlayer ) {
					
					string _tempFormatStr =  retrievedInAppItemList [ j ].formattedString;
					string [ ] _pieceString = _tempFormatStr.Split( '|' );
					bool _setUsedDefaultCurrency = true;
					
					// The first piece becomes currencyCode and the second, if present, becomes
					// freeCount; "USD|2.99" gives "USD" and "2.99".
					if ( _pieceString.Length > 0 ) {
						_setUsedDefaultCurrency = false;
						productsForGoogle[ code ].currencyCode = _pieceString [ 0 ];
						
						if ( _pieceString.Length > 1 ) {
							productsForGoogle[ code ].freeCount = _pieceString [ 1 ];
						}
					}
					
					// The first four characters are dropped and a dollar sign is added, so
					// "USD|2.99" becomes "$2.99"; a string shorter than four characters makes
					// Remove throw.
					_refinedToString = retrievedInAppItemList [ j ].formattedString.Remove ( 0, 4 );
					
					productsForGoogle[code].formattedString = "$"+_refinedToString;				
					
					if ( _setUsedDefaultCurrency ) {
						productsForGoogle[ code ].currencyCode = "USD";
					}
				} else if ( Application.platform == RuntimePlatform.Android ) {
					// android..

					string _tempFormatStr = WWW.UnEscapeURL( retrievedInAppItemList[j].formattedString );
					
					productsForGoogle[ code ].formattedString = _tempFormatStr;
					productsForGoogle[ code ].currencyCode = retrievedInAppItemList[j].currencyCode;				
					
					// freeCount becomes the text from the first digit on, so "US$4.99" gives
					// "4.99"; with no digit it keeps its earlier value.
					for ( int i = 0; i < _tempFormatStr.Length; i++ ) {
						int _tempInt = 0;
						
						char _tempReceviceChar = _tempFormatStr [ i ];
						string _tempReceviceString = _tempReceviceChar.ToString ( );

						if ( int.TryParse ( _tempReceviceString , out _tempInt ) ) {
							productsForGoogle[ code ].freeCount = _tempFormatStr.Remove ( 0, i );
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The check ignores case, so "usd" or "USD" gives "$" and any other code gives an empty
	/// string; null input throws on ToUpper.
	/// </summary>
	static public string mtd_getCurrencyCode ( string _codeString ) {
		string _tempCopy = _codeString.ToUpper();
		string _ret = string.Empty;
		
		if ( _tempCopy.Contains ( "USD" ) ) {
			_ret = "$";
		}

		return _ret;
	}
	
	static public string GetProductPriceTextAndroid(string tag)
	{
		return string.Empty;
	}
	
	static public InAppReceipt	mtd_getReceiptWithId(int Id)
	{
		for (int i = 0; i < receipts.Count; i++)
		{
			if (Id == receipts[i].id)
			{
				return receipts[i];
			}
		}

		return null;
	}
	
	/// <summary>
	/// Returns the shared catalogue object itself, so changes made through it show in
	/// productsForGoogle; returns null when no pack has that id.
	/// </summary>
	static public InAppItem	mtd_getInAppItemByProductId(string pid)
	{
		for (int i = 0; i < productsForGoogle.Count; i++)
		{
			if (productsForGoogle[i].pid == pid)
			{
				return productsForGoogle[i];
			}
		}

		return null;
	}
}
