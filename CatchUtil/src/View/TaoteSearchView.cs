/*
 * Lets the user search items by keyword, category, sort order and price range, and lists the
 * results with thumbnails in a checkbox grid. When closed with OK, it hands back the chosen item
 * links as text through CatchUrl. Search checks the count, then runs GetPDDCatchUrlEntityList
 * through a progress-bar runner that fetches pages of 50 until the count is reached, and
 * InitDgv(list) fills the grid. Each row keeps its item link in Tag, and thumbnails arrive later
 * through asynchronous downloads whose tokens are tracked in _picRows until the callback fills the
 * image cell. Column names set in InitDgv() are looked up by name in the fill, click and hover
 * handlers.
 */
using CatchUtil.Entity;
using CatchUtil.subView;
using DevExpress.XtraEditors;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace CatchUtil.View {
	public partial class TaoteSearchView : DevExpress.XtraEditors.XtraForm {
		private string ddkPid = "";
		private string Token = "";
		private IList<string> _columnNameList = new List<string>();
		/// <summary>
		/// Links each pending thumbnail download token to the row it was started for; entries are
		/// added in InitDgv(list) and removed in wc_DownloadDataCompleted whatever the download
		/// outcome.
		/// </summary>
		private Dictionary<LoadPic, DataGridViewRow> _picRows = new Dictionary<LoadPic, DataGridViewRow>();
		/// <summary>
		/// Backing value for CatchUrl; btnOk_Click appends to it rather than replacing it.
		/// </summary>
		private string mv;

		public TaoteSearchView() {
			InitializeComponent();
			InitView();
		}

		/// <summary>
		/// Newline-separated item links chosen in the dialog, built by btnOk_Click.
		/// </summary>
		public string CatchUrl { // 属性
			get { return mv; }
			set {
				mv = value;
			}
		}

		/// <summary>
		/// Builds the grid columns first, since the result fill and the mouse handlers look the
		/// columns up by name.
		/// </summary>
		public void InitView() { // 界面加载
			InitDgv();
			initCmbSortBy();
			rdbPDD.Enabled = false;
			initCmbSort();
			txbNum.Text = "100";
		}
		/// <summary>
		/// Sets the keyword from the clicked label's Tag and runs the search at once.
		/// </summary>
		private void link_Click(object sender, EventArgs e) {
			txbSearchValue.Text = (sender as LinkLabel).Tag.ToString();
			Search();
		}
		private void initCmbSort() { // 初始化
			IList<Bean> sortList = new List<Bean> {
				new Bean(){Name="所有分类",Value ="" },
				new Bean(){Name="女装",Value ="女装" },
				new Bean(){Name="内衣",Value ="内衣" },
				new Bean(){Name="美妆",Value ="美妆" },
				new Bean(){Name="配饰",Value ="配饰" },
				new Bean(){Name="鞋品",Value ="鞋品" },
				new Bean(){Name="箱包",Value ="箱包" },
				new Bean(){Name="儿童",Value ="儿童" },
				new Bean(){Name="母婴",Value ="母婴" },
				new Bean(){Name="居家",Value ="居家" },
				new Bean(){Name="男装",Value ="男装" },
				new Bean(){Name="户外运动",Value ="户外运动" },
				new Bean(){Name="电器",Value ="电器" },
				new Bean(){Name="数码",Value ="数码" },
				new Bean(){Name="家装",Value ="家装" },
				new Bean(){Name="汽车用品",Value ="汽车用品" },
				new Bean(){Name="食品",Value ="食品" }
				};
			// DataSource is cleared first so DisplayMember and ValueMember are set before the list
			// binds; the first entry has an empty value, which passes no category filter.
			cmbCat.DataSource = null;
			cmbCat.DisplayMember = "Name";
			cmbCat.ValueMember = "Value";
			cmbCat.DataSource = sortList;
		}
		private void initCmbSortBy() { // 初始化
			// The first and last entries both carry an empty value, so they send the same sort
			// value to the search.
			IList<Bean> sortList = new List<Bean> {
				new Bean(){Name="综合排序",Value ="" },
				new Bean(){Name="人气值排序",Value ="total_sales_desc" },
				new Bean(){Name="高価格优先",Value ="price_desc" },
				new Bean(){Name="低価格优先",Value ="price_asc" },
				new Bean(){Name="近期销量",Value ="" }
			};
			cmbSortBy.DataSource = null;
			cmbSortBy.DisplayMember = "Name";
			cmbSortBy.ValueMember = "Value";
			cmbSortBy.DataSource = sortList;
		}
		private void InitDgv() {
			// Column order is checkbox, image col2, link colTitle, colPrice, colSaleNum; these
			// names are the keys used by the other methods.
			dgvOrderList.Columns.Clear();
			dgvOrderList.AddCheckBoxColumn();
			dgvOrderList.CheckBoxColumnVisible = true;
			DataGridViewImageColumn clomn2 = new DataGridViewImageColumn();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			cellStyle.Padding = new Padding(3);  //设置column中内容的间距，避免跟column大小一致。Column中的内容太紧凑
			clomn2.Name = "col2";
			clomn2.HeaderText = "图片";
			clomn2.Visible = true;
			clomn2.SortMode = DataGridViewColumnSortMode.NotSortable;
			clomn2.ImageLayout = DataGridViewImageCellLayout.Zoom;
			// Width 90 matches the 90-pixel row height set for each row, so zoomed thumbnails get
			// a square cell.
			clomn2.Width = 90;
			clomn2.DefaultCellStyle = cellStyle;
			this.dgvOrderList.Columns.Add(clomn2);
			//添加linkcolumn
			DataGridViewCellStyle linkColumnStyle1 = new DataGridViewCellStyle();
			linkColumnStyle1.WrapMode = DataGridViewTriState.True;
			linkColumnStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
			linkColumn.Name = "colTitle";
			linkColumn.HeaderText = "商品名称";
			linkColumn.Visible = true;
			linkColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			linkColumn.SortMode = DataGridViewColumnSortMode.Automatic;
			linkColumn.DefaultCellStyle = linkColumnStyle1;
			this.dgvOrderList.Columns.Add(linkColumn);
			DataGridViewCellStyle styleCenter = new DataGridViewCellStyle();
			styleCenter.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn linkColumn2 = new DataGridViewTextBoxColumn();
			linkColumn2.Name = "colPrice";
			linkColumn2.HeaderText = "價格(元)";
			linkColumn2.Width = 80;
			linkColumn2.Visible = true;
			linkColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			linkColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
			linkColumn2.DefaultCellStyle = styleCenter;
			this.dgvOrderList.Columns.Add(linkColumn2);
			DataGridViewTextBoxColumn linkColumn3 = new DataGridViewTextBoxColumn();
			linkColumn3.Name = "colSaleNum";
			linkColumn3.HeaderText = "銷量";
			linkColumn3.Width = 80;
			linkColumn3.Visible = true;
			linkColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			linkColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
			linkColumn3.DefaultCellStyle = styleCenter;
			this.dgvOrderList.Columns.Add(linkColumn3);
		}


		private void txbSearchValue_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				// Enter in the keyword box behaves like the search button.
				btnSearch_Click(null, null);
			}
		}
		private void Search() {
			// The count must be 1 to 500; for example 0 or 600 shows the message and nothing is
			// fetched.
			int catchNum = DataConvert.ToInt(txbNum.Text);
			if (catchNum <= 0 || catchNum > 500) {
				XtraMessageBox.Show("抓取数量必须为1-500的整数！");
				return;
			}
			string cat = DataConvert.ToString(cmbCat.SelectedValue);
			string sort = DataConvert.ToString(cmbSortBy.SelectedValue);
			string searchContent = txbSearchValue.Text.Trim();
			// A price that converts to 0 or less becomes an empty string, so an empty or zero box
			// means no bound on that side.
			string startPrice = DataConvert.ToDecimal(txtBox_price_start.Text) > 0 ? DataConvert.ToDecimal(txtBox_price_start.Text).ToString() : "";
			string endPrice = DataConvert.ToDecimal(txtBox_price_end.Text) > 0 ? DataConvert.ToDecimal(txtBox_price_end.Text).ToString() : "";
			// Arguments are passed by position and GetPDDCatchUrlEntityList reads them back by
			// index 0 to 5, so the order here must match it.
			IList<CatchItemUrlViewEntity> urlList = ExcuteUseProgessBar.Excute("搜索产品...", new ExcuteDelegate(GetPDDCatchUrlEntityList), sort, cat, startPrice, endPrice, catchNum, txbSearchValue.Text) as IList<CatchItemUrlViewEntity>;
			InitDgv(urlList);

		}
		/// <summary>
		/// Receives sort, category, start price, end price, count and keyword as objects and
		/// returns the collected list.
		/// </summary>
		private object GetPDDCatchUrlEntityList(params object[] parms) {
			IList<CatchItemUrlViewEntity> catchItemUrlList = new List<CatchItemUrlViewEntity>();
			string sort = parms[0].ToString();
			string cat = parms[1].ToString();
			string startPrice = parms[2].ToString();
			string endPrice = parms[3].ToString();
			int catchNum = DataConvert.ToInt(parms[4].ToString());
			string searchStr = parms[5].ToString();
			int pageSize = 50;
			// Rounds up to whole pages: 120 items gives 2 full pages plus 1, so 3 requests; 100
			// gives exactly 2.
			int pageCount = catchNum % pageSize == 0 ? catchNum / pageSize : catchNum / pageSize + 1;
			for (int i = 0; i < pageCount; i++) {
				RenrafenAPITaoteItemListResponse res = TaoTe.TaoTeItemList(sort,cat,startPrice,endPrice, searchStr, i, pageSize);
				// A null response or a nonzero code stops paging, and what was collected so far is
				// returned.
				if (res == null || res.code != 0) {
					break;
				}
				else if (res.data != null) {
					if (res.data.items != null) {
						foreach (var itemObj in res.data.items) {
							CatchItemUrlViewEntity entity = new CatchItemUrlViewEntity();
							entity.ItemName = itemObj.title;
							entity.ItemPrice = itemObj.reservePrice;
							// Picture URLs get the http scheme prefixed; item links are built from
							// the item id.
							entity.colImage = "http:" + itemObj.pictUrl;
							entity.ItemSaleNum = itemObj.tejiaTotalSoldQuantity;
							entity.ItemUrl = "https://item.taobao.com/item.htm?id=" + itemObj.nid;
							catchItemUrlList.Add(entity);
							// Returns as soon as the count is reached, so the last page is cut
							// short; for example 120 takes 20 items from the third page.
							if (catchItemUrlList.Count >= catchNum) {
								return catchItemUrlList;
							}
						}
					}
					// Paging also ends once the next page index would reach totalCount.
					if (i + 1 >= res.data.totalCount) {
						break;
					}
				}

			}
			return catchItemUrlList;
		}
		private void btnSearch_Click(object sender, EventArgs e) {
			Search();
		}

		private void InitDgv(IList<CatchItemUrlViewEntity> catchItemUrlList) {
			// Rows from the previous search are cleared before the new results are added.
			if (dgvOrderList.Rows.Count > 0) {
				dgvOrderList.Rows.Clear();
				GC.Collect();
			}
			int index = 0;
			// An empty result leaves the grid empty and skips the selection reset, which needs a
			// row 0.
			if (catchItemUrlList.Count > 0) {
				foreach (var item in catchItemUrlList) {
					index = dgvOrderList.Rows.Add();
					DataGridViewRow row = dgvOrderList.Rows[index];
					// Tag holds the item link used by the title click handler and by btnOk_Click.
					row.Tag = item.ItemUrl;
					row.Cells["colTitle"].Value = item.ItemName;
					row.Cells["colPrice"].Value = item.ItemPrice;
					row.Cells["colSaleNum"].Value = item.ItemSaleNum;
					// LoadPic carries the row index and the image column name, and is mapped to
					// its row, so the download callback can find the cell to fill.
					LoadPic loadpic = new LoadPic();
					loadpic.rowIndex = index;
					loadpic.clonumName = "col2";
					_picRows[loadpic] = row;
					using (WebClient wc = new WebClient()) {
						wc.DownloadDataCompleted += new DownloadDataCompletedEventHandler(wc_DownloadDataCompleted);
						// The download is asynchronous, so the image shows up after the row is
						// added. The callback finds the row it was started for, and skips rows
						// that are no longer in the grid.
						wc.DownloadDataAsync(new Uri(item.colImage), loadpic);
					}
					row.Height = 90;
				}
				dgvOrderList.SortRowHeaderIndex();
				// Clears the default selection of the first row, so OK with nothing chosen takes
				// all rows.
				dgvOrderList.Rows[0].Selected = false;
			}
		}
		private void wc_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e) {
			LoadPic loadPic = e.UserState as LoadPic;
			DataGridViewRow picRow = null;
			if (loadPic != null && _picRows.TryGetValue(loadPic, out picRow)) {
				// The entry is removed on every completion, failed or not, so the map only holds
				// pending downloads.
				_picRows.Remove(loadPic);
			}
			if (e.Error == null && !e.Cancelled && picRow != null && picRow.DataGridView == dgvOrderList) {
				byte[] data = e.Result;
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data);
				// The image is decoded from the downloaded bytes and placed in the column named by
				// the token.
				Image img = System.Drawing.Image.FromStream(memoryStream);
				picRow.Cells[loadPic.clonumName].Value = img;
			}
		}
		private void dgvOrderList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.ColumnIndex < 0 || e.RowIndex < 0) {
				return;
			}
			// Only the title column opens links; a click on any other cell does nothing here.
			if (dgvOrderList.Columns[e.ColumnIndex].Name == "colTitle") {
				string urlStr = DataConvert.ToString(dgvOrderList.Rows[e.RowIndex].Tag);
				if (urlStr.IndexOf("http") >= 0) {
					UrlUtil.OpenUrlUseDefaultBrowser(urlStr);
				}
			}
		}

		private void linkDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Removes every highlighted row from the grid.
			foreach (DataGridViewRow row in dgvOrderList.SelectedRows) {
				dgvOrderList.Rows.Remove(row);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void btnOk_Click(object sender, EventArgs e) {
			// Selected rows win; with none selected, every row in the grid is taken. Rows whose
			// Tag has no http are skipped, and each link ends with CRLF.
			if (dgvOrderList.SelectedRows.Count > 0) {
				foreach (DataGridViewRow row in dgvOrderList.SelectedRows) {
					string url = DataConvert.ToString(row.Tag);
					if (url.IndexOf("http") >= 0) {
						CatchUrl += url + "\r\n";
					}
				}
			}
			else {
				foreach (DataGridViewRow row in dgvOrderList.Rows) {
					string url = DataConvert.ToString(row.Tag);
					if (url.IndexOf("http") >= 0) {
						CatchUrl += url + "\r\n";
					}
				}
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void rdbPDD_CheckedChanged(object sender, EventArgs e) {
		}

		private void txbNum_KeyPress(object sender, KeyPressEventArgs e) {
			// Allows only digits and backspace; the price boxes share this handler, so they take
			// whole numbers only.
			if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Swallows grid data errors so no default error dialog appears.
		/// </summary>
		private void dgvOrderList_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

		private void dgvOrderList_CellEnter(object sender, DataGridViewCellEventArgs e) {
		}

		private void dgvOrderList_CellLeave(object sender, DataGridViewCellEventArgs e) {
		}

		private void dgvOrderList_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvOrderList.Rows.Count == 0) {
				return;
			}
			// Hovering an image cell opens a preview beside it.
			if (dgvOrderList.Columns[e.ColumnIndex].Name == "col2") {
				Image img = (Image)dgvOrderList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				int x, y;
				// Places the preview just right of the cell: form X 100 + grid X 11 + cell X 50 +
				// width 90 gives x = 251; y is the same sum for the top edge plus 45.
				x = this.Location.X + dgvOrderList.Location.X + dgvOrderList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X + dgvOrderList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Width;
				y = this.Location.Y + dgvOrderList.Location.Y + dgvOrderList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Y + 45;
				// Rows whose thumbnail has not arrived yet hold no image, so no preview is shown.
				if (img != null) {
					PreviewControl.ShowView(this, new Point(x, y), img);

				}
			}
		}

		private void dgvOrderList_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex < 0) {
				return;
			}
			// Leaving the image column closes the preview opened on enter.
			if (dgvOrderList.Columns[e.ColumnIndex].Name == "col2") {
				PreviewControl.CloseView();
			}
		}
	}
}
