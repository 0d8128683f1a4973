/*
 * Plain data holders carry values between the rest of the program and external shop listings:
 * paged item lists, item details, shop identity, SKU specs and SKU property values, plus a
 * response that adds a typed payload to a shared base. None of the data classes validate or
 * convert anything; every accessor only reads or writes its backing field, so values such as
 * prices stay as strings. The last class picks a 32-bit or 64-bit renrafenAPII implementation from
 * the pointer size of the running process, after setting a process environment variable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CatchUtil.shopEntity;

namespace CatchUtil.Entity
{
	/// <summary>
	/// Page envelope for an item list: pageIndex, pageSize and totalCount are stored as given and
	/// never checked against each other or against items.Count. The items list stays null until a
	/// caller assigns it.
	/// </summary>
	public class TaoteItemListData
	{
		private int _pageIndex;

		private int _pageSize;

		private int _totalCount;

		private List<TaoteItemListDataItem> _items;

		public int pageIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pageIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pageIndex = value;
			}
		}

		public int pageSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pageSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pageSize = value;
			}
		}

		public int totalCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._totalCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._totalCount = value;
			}
		}

		public List<TaoteItemListDataItem> items
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._items;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._items = value;
			}
		}
	}
	/// <summary>
	/// One listed item; every field, including prices and sold quantity, is a string, so any
	/// arithmetic needs the caller to parse first and to handle null or non-numeric text.
	/// </summary>
	public class TaoteItemListDataItem
	{
		private string _category;

		private string _levelOneCat;

		private string _nid;

		private string _pictUrl;

		/// <summary>
		/// reservePrice and zkFinalPrice are kept as separate strings and nothing here relates one
		/// to the other, so any comparison happens elsewhere.
		/// </summary>
		private string _reservePrice;

		private string _tejiaTotalSoldQuantity;

		private string _title;

		private string _zkFinalPrice;

		public string category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._category;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._category = value;
			}
		}

		public string levelOneCat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._levelOneCat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._levelOneCat = value;
			}
		}

		public string nid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._nid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._nid = value;
			}
		}

		public string pictUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pictUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pictUrl = value;
			}
		}

		public string reservePrice
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._reservePrice;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._reservePrice = value;
			}
		}

		public string tejiaTotalSoldQuantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._tejiaTotalSoldQuantity;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._tejiaTotalSoldQuantity = value;
			}
		}

		public string title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._title = value;
			}
		}

		public string zkFinalPrice
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._zkFinalPrice;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._zkFinalPrice = value;
			}
		}
	}
	/// <summary>
	/// Adds a typed data payload to the shared RenrafenApiResponse base, so members inherited from
	/// the base can be read alongside data.
	/// </summary>
	public class RenrafenAPIShopeeResponse : RenrafenApiResponse
	{
		/// <summary>
		/// Null until assigned; reading data on a fresh instance gives null, not an empty payload.
		/// </summary>
		private ShopeeDataResponse _data;

		public ShopeeDataResponse data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._data;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._data = value;
			}
		}
	}
	/// <summary>
	/// Shop identity kept as two independent strings; no check ties a name to an id.
	/// </summary>
	public class ShopEntity
	{
		private string _shopId;

		private string _shopName;

		public string shopId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._shopId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._shopId = value;
			}
		}

		public string shopName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._shopName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._shopName = value;
			}
		}
	}
	/// <summary>
	/// values holds a single PDDSkuSpecValueEntity, not a collection, so a spec carries at most one
	/// value object here.
	/// </summary>
	public class PDDSkuSpecEntity
	{
		private string _pname;

		private string _pid;

		private PDDSkuSpecValueEntity _values;

		public string pname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pname;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pname = value;
			}
		}

		public string pid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pid = value;
			}
		}

		public PDDSkuSpecValueEntity values
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._values;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._values = value;
			}
		}
	}
	/// <summary>
	/// One value of a SKU property: vid identifies it, vName is its label and image is an optional
	/// picture string, all unvalidated.
	/// </summary>
	public class ItemPublicSkuPropValueEntity
	{
		private string _vid;

		private string _vName;

		private string _image;

		public string vid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._vid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._vid = value;
			}
		}

		public string vName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._vName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._vName = value;
			}
		}

		public string image
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._image;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._image = value;
			}
		}
	}
	/// <summary>
	/// One SKU row; price and quantity are strings like the item fields above, so parsing and
	/// empty-value handling fall to the reader.
	/// </summary>
	public class ItemPublicSkuEntity
	{
		private string _id;

		private string _propPath;

		private string _price;

		private string _quantity;

		public string id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._id = value;
			}
		}

		/// <summary>
		/// The public name is prop_path while the field is _propPath, so any code that looks the
		/// property up by name must use prop_path.
		/// </summary>
		public string prop_path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._propPath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._propPath = value;
			}
		}

		public string price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._price;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._price = value;
			}
		}

		public string quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._quantity;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._quantity = value;
			}
		}
	}
}
namespace CatchUtil.ZWD17
{
	/// <summary>
	/// Paging here counts pages (totalPage), unlike TaoteItemListData, which counts items
	/// (totalCount); items is typed as IList and stays null until set.
	/// </summary>
	public class ProcResponse
	{
		private int _pageSize;

		private int _totalPage;

		private IList<ProcItem> _items;

		public int pageSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pageSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pageSize = value;
			}
		}

		public int totalPage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._totalPage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._totalPage = value;
			}
		}

		public IList<ProcItem> items
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._items;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._items = value;
			}
		}
	}
}
namespace CatchUtil.RenrafenAPI
{
	internal class APIInterFace
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static renrafenAPII GetInfterFace()
		{
			// Sets the variable for the current process only, before either implementation is
			// created, so anything those constructors read from the environment already sees it;
			// the name and value come from EncryptedStrings lookups.
			Environment.SetEnvironmentVariable(EncryptedStrings.Get(104748), EncryptedStrings.Get(104766));
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one; any size other than 4
			// counts as 64-bit. Example: size 8 gives is64Bit true and a renrafenAPI64, while size
			// 4 gives a renrafenAPI32.
			bool is64Bit = IntPtr.Size != 4;
			renrafenAPII result;
			if (is64Bit)
			{
				// The choice must match the process bitness, since each class is selected only for
				// its own pointer size.
				renrafenAPII api = new renrafenAPI64();
				result = api;
			}
			else
			{
				result = new renrafenAPI32();
			}
			return result;
		}
	}
}
