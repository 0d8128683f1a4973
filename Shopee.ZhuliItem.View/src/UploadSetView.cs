/*
 * Moves upload options between the form's controls and the user configuration held in
 * ToolServer.ConfigData. The constructor builds the controls with InitializeComponent and then
 * calls init, which reads each section/key/subkey triple and maps the stored text onto checkboxes,
 * text boxes and radio-button groups. init also writes a few defaults straight back. btnOk_Click
 * reverses that mapping with the same triples and text encodings, and closes the form only if the
 * thread count and the hidden SKU count pass their checks. Cancel and the hidden switch button
 * close without saving, btnMark opens the separate watermark dialog, and a CheckedChanged handler
 * unticks ckbUploadToYJXD when PDDZhuliUtil.isUseYJXD returns false.
 */
using Shopee.ZhuliItem.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using System;
using System.Drawing;
using System.ComponentModel;

namespace Shopee.ZhuliItem.View
{
	/// <summary>
	/// Settings dialog for uploads. init loads every value when the form is built, and btnOk_Click
	/// writes them back. Each section/key pair must match exactly between the two methods. Some
	/// settings live under "PddCatch" and others under "PddUpload".
	/// </summary>
	public class UploadSetView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispose releases this only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.SimpleButton btnCancel;

		private DevExpress.XtraEditors.SimpleButton btnOk;

		/// <summary>
		/// Sits in panel1, which the designer hides, yet btnOk_Click still saves its state to
		/// PddCatch/UploadXQPicNum.
		/// </summary>
		private System.Windows.Forms.CheckBox ckbUpload20XQPic;

		private System.Windows.Forms.Label label11;

		/// <summary>
		/// rdbEnd18, rdbFirst18 and rdbNo share panel1, so WinForms keeps at most one of them
		/// checked; btnOk_Click stores them as "end18", "first18" and "" under specMore18.
		/// </summary>
		private System.Windows.Forms.RadioButton rdbEnd18;

		private System.Windows.Forms.RadioButton rdbFirst18;

		private System.Windows.Forms.RadioButton rdbNo;

		private System.Windows.Forms.Label label14;

		private System.Windows.Forms.Label label1;

		private DevExpress.XtraEditors.SimpleButton simpleButton1;

		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Holds the upload thread count; btnOk_Click accepts 1 to 10, and init shows 3 when the
		/// stored value is empty or reads as 0.
		/// </summary>
		private System.Windows.Forms.TextBox txbThreadNum;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Hidden by the designer, so the user cannot edit it, but its text gates every write after
		/// the first block of checkbox writes in btnOk_Click.
		/// </summary>
		private System.Windows.Forms.TextBox txbSKUNums;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.CheckBox ckbCheckRepeat;

		/// <summary>
		/// Hidden by the designer; its CheckedChanged handler runs the activation check whenever it
		/// becomes checked, including while init loads.
		/// </summary>
		private System.Windows.Forms.CheckBox ckbUploadToYJXD;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.CheckBox ckbAddTag;

		private System.Windows.Forms.Panel panel1;

		private DevExpress.XtraEditors.SimpleButton btnMark;

		private System.Windows.Forms.CheckBox ckbAddMarkByPic;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Panel panel2;

		/// <summary>
		/// Hidden raw-text field saved under PddUpload/LinkMark with subkey LinkAmount; nothing in
		/// this form parses it.
		/// </summary>
		private System.Windows.Forms.TextBox txtLinkMarkAmount;

		/// <summary>
		/// Hidden raw-text field saved under PddUpload/LinkMark with subkey LinkHour; like the
		/// amount box, it is stored exactly as typed.
		/// </summary>
		private System.Windows.Forms.TextBox txtLinkMarkHour;

		/// <summary>
		/// Stored under the subkey LinkDelete, which does not match the control's name, in the
		/// LinkMark key it shares with the two text boxes.
		/// </summary>
		private System.Windows.Forms.CheckBox ckbLinkMark;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.RadioButton rdbTranslateTh2En;

		private System.Windows.Forms.RadioButton rdbTranslateTh2Th;

		private System.Windows.Forms.Label label19;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.RadioButton rdbTranslateId2En;

		private System.Windows.Forms.RadioButton rdbTranslateId2Id;

		/// <summary>
		/// Each of panel3 to panel6 and panel8 to panel10 holds one site's translation buttons.
		/// WinForms makes radio buttons exclusive only within their parent container, so each site
		/// keeps its own single choice. Moving a button to another panel would join it to that
		/// panel's group.
		/// </summary>
		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Panel panel4;

		private DevExpress.XtraEditors.LabelControl lblPageMessage;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private System.Windows.Forms.Label label12;

		private System.Windows.Forms.Panel panel5;

		private System.Windows.Forms.RadioButton rdbTranslateBr2Br;

		private System.Windows.Forms.RadioButton rdbTranslateBr2En;

		private System.Windows.Forms.RadioButton rdbTranslateBr2No;

		private System.Windows.Forms.RadioButton rdbTranslateTh2No;

		private System.Windows.Forms.RadioButton rdbTranslateId2No;

		private System.Windows.Forms.Label label13;

		private System.Windows.Forms.Panel panel6;

		private System.Windows.Forms.RadioButton rdbTranslateMy2No;

		private System.Windows.Forms.RadioButton rdbTranslateMy2En;

		private System.Windows.Forms.Label label15;

		private System.Windows.Forms.Panel panel7;

		/// <summary>
		/// The three filter buttons sit in panel7 and map to "shop", "site" and "no" under
		/// PddCatch/rdbFilterRepeat.
		/// </summary>
		private System.Windows.Forms.RadioButton rdbFilterRepeatByShop;

		private System.Windows.Forms.RadioButton rdbFilterRepeatBySite;

		private System.Windows.Forms.RadioButton rdbFilterRepeatByNo;

		private System.Windows.Forms.Label label16;

		private System.Windows.Forms.CheckBox ckbAddSpecPrefix;

		private System.Windows.Forms.Label label17;

		private System.Windows.Forms.Panel panel8;

		private System.Windows.Forms.RadioButton rdbTranslateVn2No;

		private System.Windows.Forms.RadioButton rdbTranslateVn2En;

		private System.Windows.Forms.RadioButton rdbTranslateVn2Vn;

		private System.Windows.Forms.CheckBox ckbToSimplified;

		private System.Windows.Forms.CheckBox ckbNoTransDesc;

		private System.Windows.Forms.CheckBox ckbNoTransSpec;

		private System.Windows.Forms.CheckBox ckbNoTransTitle;

		private System.Windows.Forms.Label label18;

		private System.Windows.Forms.Label label20;

		/// <summary>
		/// The designer text "30" is what the user sees until a non-empty UploadPause value has
		/// been stored.
		/// </summary>
		private System.Windows.Forms.TextBox txbThreadPause;

		private System.Windows.Forms.Panel panel9;

		private System.Windows.Forms.RadioButton rdbTranslateMx2No;

		private System.Windows.Forms.RadioButton rdbTranslateMx2En;

		private System.Windows.Forms.Label label21;

		private System.Windows.Forms.RadioButton rdbTranslateMx2Mx;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.Label label22;

		private System.Windows.Forms.Panel panel10;

		private System.Windows.Forms.RadioButton rdbTranslateSg2No;

		private System.Windows.Forms.RadioButton rdbTranslateSg2En;

		/// <summary>
		/// Builds the controls, then loads the stored values into them. The load can write defaults
		/// back and raise the YJXD activation check before the form is ever shown.
		/// </summary>
		public UploadSetView()
		{
			this.Icon = ToolServer.ToolBoxIcon;
			this.InitializeComponent();
			// init must run after InitializeComponent so the controls exist. Stored values then
			// replace designer defaults such as the "30" in txbThreadPause.
			this.init();
		}

		/// <summary>
		/// Saves in stages, and validation happens partway through. A failed check leaves earlier
		/// writes in place, skips later ones and keeps the form open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// These checkbox values are written before any validation. They persist even if the
			// SKU or thread check below rejects the input.
			ToolServer.ConfigData.SetUserConfig("PddCatch", "UploadXQPicNum", "UploadXQPicNum", DataConvert.ToString(this.ckbUpload20XQPic.Checked));
			// Booleans go out through DataConvert.ToString here and come back through
			// DataConvert.ToBoolean in init, so both sides must keep using that pair.
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbAddTag", "ckbAddTag", DataConvert.ToString(this.ckbAddTag.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ChkUploadRepeat", "ChkUploadRepeat", DataConvert.ToString(this.ckbCheckRepeat.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbAddSpecPrefix", "ckbAddSpecPrefix", DataConvert.ToString(this.ckbAddSpecPrefix.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbUploadToYJXD", "ckbUploadToYJXD", DataConvert.ToString(this.ckbUploadToYJXD.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbAddMarkByPic", "ckbAddMarkByPic", DataConvert.ToString(this.ckbAddMarkByPic.Checked));
			// Three subkeys share the LinkMark key. The checkbox is stored as LinkDelete, and the
			// two text boxes follow as raw text.
			ToolServer.ConfigData.SetUserConfig("PddUpload", "LinkMark", "LinkDelete", DataConvert.ToString(this.ckbLinkMark.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "LinkMark", "LinkHour", this.txtLinkMarkHour.Text);
			ToolServer.ConfigData.SetUserConfig("PddUpload", "LinkMark", "LinkAmount", this.txtLinkMarkAmount.Text);
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbToSimplified", "ckbToSimplified", DataConvert.ToString(this.ckbToSimplified.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbNoTransTitle", "ckbNoTransTitle", DataConvert.ToString(this.ckbNoTransTitle.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbNoTransDesc", "ckbNoTransDesc", DataConvert.ToString(this.ckbNoTransDesc.Checked));
			ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbNoTransSpec", "ckbNoTransSpec", DataConvert.ToString(this.ckbNoTransSpec.Checked));
			// txbSKUNums is hidden but is still validated here. init fills in "30" when nothing is
			// stored, so the check normally passes. A value of zero or below blocks every write
			// that follows.
			if (DataConvert.ToInt(this.txbSKUNums.Text) <= 0)
			{
				// No return is needed here. Every later write sits in the else branch, so after
				// this message the handler ends with the form still open.
				DevExpress.XtraEditors.XtraMessageBox.Show("sku数量必须是大于1的正整数");
			}
			else
			{
				// specMore18 is written before the thread-count check, so it is saved even when
				// that check fails.
				if (this.rdbNo.Checked)
				{
					// An empty string is what init treats as unset, and init maps that back to
					// rdbNo.
					ToolServer.ConfigData.SetUserConfig("PddUpload", "specMore18", "specMore18", "");
				}
				else
				{
					if (this.rdbFirst18.Checked)
					{
						ToolServer.ConfigData.SetUserConfig("PddUpload", "specMore18", "specMore18", "first18");
					}
					else
					{
						// If none of the three buttons is checked, no specMore18 write happens and
						// the stored value stays as it was.
						if (this.rdbEnd18.Checked)
						{
							ToolServer.ConfigData.SetUserConfig("PddUpload", "specMore18", "specMore18", "end18");
						}
					}
				}
				// Accepts 1 through 10 inclusive. For example, "0" or "11" shows the message and
				// returns. In that case skuNum, translation, title filter and pause are not
				// written and the form stays open.
				if (DataConvert.ToInt(this.txbThreadNum.Text) > 0 && DataConvert.ToInt(this.txbThreadNum.Text) <= 10)
				{
					// Saves the integer that DataConvert.ToInt returns, not the typed text, so the
					// stored value is the same number the range check just accepted.
					ToolServer.ConfigData.SetUserConfig("PddUpload", "ThreadNum", "threadNum", DataConvert.ToString(DataConvert.ToInt(this.txbThreadNum.Text)));
				}
				else
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("线程数必须是1-10之间的整数");
					// Returning here skips base.Close, so the user can correct the count and press
					// OK again.
					return;
				}
				// The SKU count was validated before the thread check but is only written once
				// that check passes. It is stored in the same integer form as threadNum.
				ToolServer.ConfigData.SetUserConfig("PddUpload", "skuNum", "skuNum", DataConvert.ToString(DataConvert.ToInt(this.txbSKUNums.Text)));
				// Stored encoding for Th, Br, Id, Vn and Mx: "true" means the site's own language
				// button, "false" means English, "no" means no translation. If no button is
				// checked, the value falls through to "true". init reads these back with the same
				// mapping, so the two must change together.
				if (rdbTranslateTh2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateTh", "rdbTranslateTh", "false");
				}
				else if (rdbTranslateTh2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateTh", "rdbTranslateTh", "no");
				}
				else
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateTh", "rdbTranslateTh", "true");
				}
				if (rdbTranslateBr2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateBr", "rdbTranslateBr", "false");
				}
				else if (rdbTranslateBr2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateBr", "rdbTranslateBr", "no");
				}
				else
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateBr", "rdbTranslateBr", "true");
				}
				if (rdbTranslateId2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateId", "rdbTranslateId", "false");
				}
				else if (rdbTranslateId2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateId", "rdbTranslateId", "no");
				}
				else
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateId", "rdbTranslateId", "true");
				}
				// For Sg and My, "true" means the English button, not a local language. If neither
				// button is checked, nothing is written and the earlier stored value stays.
				if (rdbTranslateSg2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateSg", "rdbTranslateSg", "no");
				}
				else if (rdbTranslateSg2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateSg", "rdbTranslateSg", "true");
				}
				if (rdbTranslateMy2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateMy", "rdbTranslateMy", "no");
				}
				else if (rdbTranslateMy2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateMy", "rdbTranslateMy", "true");
				}
				if (rdbTranslateVn2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateVn", "rdbTranslateVn", "false");
				}
				else if (rdbTranslateVn2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateVn", "rdbTranslateVn", "no");
				}
				else
				{
					// Vn2Vn, and the case where no button is checked, both store "true", which
					// init reads back as Vn2Vn. The English default for an empty value therefore
					// applies only until the first successful save.
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateVn", "rdbTranslateVn", "true");
				}
				if (rdbTranslateMx2En.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateMx", "rdbTranslateMx", "false");
				}
				else if (rdbTranslateMx2No.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateMx", "rdbTranslateMx", "no");
				}
				else
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbTranslateMx", "rdbTranslateMx", "true");
				}
				// Anything other than shop or site is stored as "no", including the case where no
				// button is checked.
				if (rdbFilterRepeatByShop.Checked)
				{
					// init also selects this button when nothing is stored, so saving a form the
					// user left untouched stores "shop".
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbFilterRepeat", "rdbFilterRepeat", "shop");
				}
				else if (rdbFilterRepeatBySite.Checked)
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbFilterRepeat", "rdbFilterRepeat", "site");
				}
				else
				{
					ToolServer.ConfigData.SetUserConfig("PddCatch", "rdbFilterRepeat", "rdbFilterRepeat", "no");
				}
				// The pause has no range check. It is stored as integer text; the label treats 0
				// as no pause.
				ToolServer.ConfigData.SetUserConfig("PddUpload", "UploadPause", "UploadPause", DataConvert.ToString(DataConvert.ToInt(this.txbThreadPause.Text)));
				// Reached only after the SKU and thread checks pass and every write above has run.
				base.Close();
			}
		}

		/// <summary>
		/// Fills the controls from stored settings. An empty stored value means the default for
		/// that control is used.
		/// </summary>
		public void init()
		{
			string userConfig = ToolServer.ConfigData.GetUserConfig("PddCatch", "UploadXQPicNum", "UploadXQPicNum", "");
			if (string.IsNullOrEmpty(userConfig))
			{
				this.ckbUpload20XQPic.Checked = false;
			}
			else
			{
				this.ckbUpload20XQPic.Checked = DataConvert.ToBoolean(userConfig);
			}
			// Setting Checked to true raises CheckedChanged. A stored "true" therefore runs the
			// activation check in ckbUploadToYJXD_CheckedChanged during load, which may show its
			// message and clear the box.
			string userConfig2 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbUploadToYJXD", "ckbUploadToYJXD", "");
			if (string.IsNullOrEmpty(userConfig2))
			{
				this.ckbUploadToYJXD.Checked = false;
			}
			else
			{
				this.ckbUploadToYJXD.Checked = DataConvert.ToBoolean(userConfig2);
			}
			string userConfig3 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbAddTag", "ckbAddTag", "");
			// For AddTag, CheckRepeat and AddMarkByPic, the default is checked. That default is
			// written back at once, so it persists even if OK is never pressed. Empty values for
			// the other settings are not written here.
			if (string.IsNullOrEmpty(userConfig3))
			{
				this.ckbAddTag.Checked = true;
				ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbAddTag", "ckbAddTag", DataConvert.ToString(this.ckbAddTag.Checked));
			}
			else
			{
				this.ckbAddTag.Checked = DataConvert.ToBoolean(userConfig3);
			}
			string userConfig4 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ChkUploadRepeat", "ChkUploadRepeat", "");
			if (string.IsNullOrEmpty(userConfig4))
			{
				this.ckbCheckRepeat.Checked = true;
				ToolServer.ConfigData.SetUserConfig("PddUpload", "ChkUploadRepeat", "ChkUploadRepeat", DataConvert.ToString(this.ckbCheckRepeat.Checked));
			}
			else
			{
				this.ckbCheckRepeat.Checked = DataConvert.ToBoolean(userConfig4);
			}
			string userConfig5 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbAddSpecPrefix", "ckbAddSpecPrefix", "");
			if (string.IsNullOrEmpty(userConfig5))
			{
				this.ckbAddSpecPrefix.Checked = false;
			}
			else
			{
				this.ckbAddSpecPrefix.Checked = DataConvert.ToBoolean(userConfig5);
			}
			string userConfig6 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbAddMarkByPic", "ckbAddMarkByPic", "");
			if (string.IsNullOrEmpty(userConfig6))
			{
				this.ckbAddMarkByPic.Checked = true;
				ToolServer.ConfigData.SetUserConfig("PddUpload", "ckbAddMarkByPic", "ckbAddMarkByPic", DataConvert.ToString(this.ckbAddMarkByPic.Checked));
			}
			else
			{
				this.ckbAddMarkByPic.Checked = DataConvert.ToBoolean(userConfig6);
			}
			string userConfig7 = ToolServer.ConfigData.GetUserConfig("PddUpload", "LinkMark", "LinkDelete", "");
			if(string.IsNullOrEmpty(userConfig7))
			{
				// Defaults to checked but is not written back, unlike the three checkboxes above.
				this.ckbLinkMark.Checked = true;
			}
			else
			{
				this.ckbLinkMark.Checked = DataConvert.ToBoolean(userConfig7);
			}
			string userConfig8 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbToSimplified", "ckbToSimplified", "");
			if (string.IsNullOrEmpty(userConfig8))
			{
				this.ckbToSimplified.Checked = false;
			}
			else
			{
				this.ckbToSimplified.Checked = DataConvert.ToBoolean(userConfig8);
			}
			string userConfig9 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbNoTransTitle", "ckbNoTransTitle", "");
			if (string.IsNullOrEmpty(userConfig9))
			{
				this.ckbNoTransTitle.Checked = false;
			}
			else
			{
				this.ckbNoTransTitle.Checked = DataConvert.ToBoolean(userConfig9);
			}
			string userConfig10 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbNoTransDesc", "ckbNoTransDesc", "");
			if (string.IsNullOrEmpty(userConfig10))
			{
				this.ckbNoTransDesc.Checked = false;
			}
			else
			{
				this.ckbNoTransDesc.Checked = DataConvert.ToBoolean(userConfig10);
			}
			string userConfig11 = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbNoTransSpec", "ckbNoTransSpec", "");
			if (string.IsNullOrEmpty(userConfig11))
			{
				this.ckbNoTransSpec.Checked = false;
			}
			else
			{
				this.ckbNoTransSpec.Checked = DataConvert.ToBoolean(userConfig11);
			}

			// Empty stored values replace the designer texts "24" and "1000" with empty text.
			// btnOk_Click saves this text as typed, without checks.
			string LinkMarkHour = ToolServer.ConfigData.GetUserConfig("PddUpload", "LinkMark", "LinkHour","");
			string LinkMarkAmount = ToolServer.ConfigData.GetUserConfig("PddUpload", "LinkMark", "LinkAmount", "");
			this.txtLinkMarkHour.Text = LinkMarkHour;
			this.txtLinkMarkAmount.Text = LinkMarkAmount;

			// An unrecognised value falls back to rdbNo, the same as an empty one.
			string userConfig12 = ToolServer.ConfigData.GetUserConfig("PddUpload", "specMore18", "specMore18", "");
			if (string.IsNullOrEmpty(userConfig12))
			{
				this.rdbNo.Checked = true;
			}
			else
			{
				if (userConfig12 == "first18")
				{
					this.rdbFirst18.Checked = true;
				}
				else
				{
					if (userConfig12 == "end18")
					{
						this.rdbEnd18.Checked = true;
					}
					else
					{
						this.rdbNo.Checked = true;
					}
				}
			}
			string user_config_th = ToolServer.ConfigData.GetUserConfig("PddUpload", "ThreadNum", "threadNum", "");
			// An empty value, or one that reads as 0, shows 3. Any other value is shown as the
			// integer DataConvert.ToInt returns.
			if (string.IsNullOrEmpty(user_config_th) || DataConvert.ToInt(user_config_th) == 0)
			{
				this.txbThreadNum.Text = "3";
			}
			else
			{
				this.txbThreadNum.Text = DataConvert.ToString(DataConvert.ToInt(user_config_th));
			}
			string user_config_sku = ToolServer.ConfigData.GetUserConfig("PddUpload", "skuNum", "skuNum", "");
			if (string.IsNullOrEmpty(user_config_sku))
			{
				// Any non-empty stored text is shown as is, unlike the thread count, which is
				// normalised. A stored value that DataConvert.ToInt reads as 0 or less would
				// therefore block every later write on the next OK.
				this.txbSKUNums.Text = "30";
			}
			else
			{
				this.txbSKUNums.Text = user_config_sku;
			}
			string user_config_rdbTranslateTh = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateTh", "rdbTranslateTh", "");
			// Any value other than empty, "true" or "no" selects English, which is how the "false"
			// written by btnOk_Click comes back as Th2En. Br, Id and Mx below follow the same
			// pattern.
			if (string.IsNullOrEmpty(user_config_rdbTranslateTh) || user_config_rdbTranslateTh == "true")
			{
				this.rdbTranslateTh2Th.Checked = true;
			}
			else if (user_config_rdbTranslateTh == "no")
			{
				this.rdbTranslateTh2No.Checked = true;
			}
			else
			{
				this.rdbTranslateTh2En.Checked = true;
			}
			string user_config_rdbTranslateBr = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateBr", "rdbTranslateBr", "");
			if (string.IsNullOrEmpty(user_config_rdbTranslateBr) || user_config_rdbTranslateBr == "true")
			{
				this.rdbTranslateBr2Br.Checked = true;
			}
			else if (user_config_rdbTranslateBr == "no")
			{
				this.rdbTranslateBr2No.Checked = true;
			}
			else
			{
				this.rdbTranslateBr2En.Checked = true;
			}
			string user_config_rdbTranslateId = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateId", "rdbTranslateId", "");
			if (string.IsNullOrEmpty(user_config_rdbTranslateId) || user_config_rdbTranslateId == "true")
			{
				this.rdbTranslateId2Id.Checked = true;
			}
			else if (user_config_rdbTranslateId == "no")
			{
				this.rdbTranslateId2No.Checked = true;
			}
			else
			{
				this.rdbTranslateId2En.Checked = true;
			}
			// For Sg and My, a value other than empty, "true" or "no" leaves both buttons
			// unchecked. btnOk_Click then writes nothing for that site.
			string user_config_rdbTranslateSg = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateSg", "rdbTranslateSg", "");
			if (string.IsNullOrEmpty(user_config_rdbTranslateSg) || user_config_rdbTranslateSg == "true")
			{
				this.rdbTranslateSg2En.Checked = true;  
			}
			else if (user_config_rdbTranslateSg == "no")
			{
				this.rdbTranslateSg2No.Checked = true; 
			}
			string user_config_rdbTranslateMy = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateMy", "rdbTranslateMy", "");
			if (string.IsNullOrEmpty(user_config_rdbTranslateMy) || user_config_rdbTranslateMy == "true")
			{
				this.rdbTranslateMy2En.Checked = true;  
			}
			else if (user_config_rdbTranslateMy == "no")
			{
				this.rdbTranslateMy2No.Checked = true; 
			}
			string user_config_rdbFilterRepeat = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbFilterRepeat", "rdbFilterRepeat", "");
			// An unrecognised value leaves all three buttons unchecked. Saving then stores "no".
			if (string.IsNullOrEmpty(user_config_rdbFilterRepeat) || user_config_rdbFilterRepeat == "shop")
			{
				this.rdbFilterRepeatByShop.Checked = true;
			}
			else if (user_config_rdbFilterRepeat == "site")
			{
				this.rdbFilterRepeatBySite.Checked = true;
			}
			else if (user_config_rdbFilterRepeat == "no")
			{
				this.rdbFilterRepeatByNo.Checked = true;
			}
			string user_config_rdbTranslateVn = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateVn", "rdbTranslateVn", "");
			// Only Vietnam defaults to English when empty. The other three-way sites default to
			// their own language.
			if (string.IsNullOrEmpty(user_config_rdbTranslateVn))
			{
				this.rdbTranslateVn2En.Checked = true;
			}
			else if (user_config_rdbTranslateVn == "true")
			{
				this.rdbTranslateVn2Vn.Checked = true;
			}
			else if (user_config_rdbTranslateVn == "no")
			{
				this.rdbTranslateVn2No.Checked = true;
			}
			else
			{
				this.rdbTranslateVn2En.Checked = true;
			}
			string user_config_rdbTranslateMx = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateMx", "rdbTranslateMx", "");
			if (string.IsNullOrEmpty(user_config_rdbTranslateMx) || user_config_rdbTranslateMx == "true")
			{
				this.rdbTranslateMx2Mx.Checked = true;
			}
			else if (user_config_rdbTranslateMx == "no")
			{
				this.rdbTranslateMx2No.Checked = true;
			}
			else
			{
				this.rdbTranslateMx2En.Checked = true;
			}
			string user_config_txbThreadPause = ToolServer.ConfigData.GetUserConfig("PddUpload", "UploadPause", "UploadPause", "");
			// This early return leaves the designer's "30" in place. Keep this step last, or any
			// code after it is skipped whenever no pause is stored.
			if (string.IsNullOrEmpty(user_config_txbThreadPause))
			{
				return;
			}
			// The text is shown exactly as stored; btnOk_Click later saves it in the form
			// DataConvert.ToInt returns.
			this.txbThreadPause.Text = user_config_txbThreadPause;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without writing anything, though the defaults init wrote back during
			// construction stay stored. The designer sets this button's DialogResult to Cancel and
			// makes it the form's CancelButton, so pressing Esc also clicks it.
			base.Close();
		}

		/// <summary>
		/// Closes without writing any setting.
		/// </summary>
		private void simpleButton1_Click(object sender, System.EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Resetting Checked to false raises CheckedChanged again. That second call fails the first
		/// condition, so it does not recurse or repeat the message.
		/// </summary>
		private void ckbUploadToYJXD_CheckedChanged(object sender, System.EventArgs e)
		{
			// The activation check runs only when the box becomes checked. Because the designer
			// hides this control, init's load is the only path in this form that can tick it.
			if (this.ckbUploadToYJXD.Checked && !PDDZhuliUtil.isUseYJXD())
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("当前用户尚未激活下单助手，请激活后再勾选当前功能");
				this.ckbUploadToYJXD.Checked = false;
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help page in the system's default browser; nothing on the form is read or
			// changed.
			UrlUtil.OpenUrlUseDefaultBrowser("http://www.help.example/help/4193.html");
		}

		/// <summary>
		/// Opens the watermark dialog modally. Its settings are handled there, not by this form's
		/// OK.
		/// </summary>
		private void btnMark_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks this form until the watermark dialog closes. Its return value is
			// ignored, so nothing chosen there changes any control here.
			PictureWaterMarkView page = new PictureWaterMarkView();
			page.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// When disposing is true, managed resources are released. base.Dispose then disposes
			// the form and the child controls in its Controls collection.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, sets the designer defaults and wires the Click and CheckedChanged
		/// handlers. Layout is suspended on the form and on each container until all children are
		/// added. Several controls are hidden here: panel1 with its checkbox and spec buttons,
		/// panel2 with the LinkMark controls, txbSKUNums, ckbUploadToYJXD and simpleButton1. init
		/// and btnOk_Click still load and save them. Designer values such as ckbAddTag being
		/// checked or "30" in txbThreadPause remain only where init leaves them unchanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.ckbUpload20XQPic = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.rdbEnd18 = new System.Windows.Forms.RadioButton();
			this.rdbFirst18 = new System.Windows.Forms.RadioButton();
			this.rdbNo = new System.Windows.Forms.RadioButton();
			this.label14 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.label2 = new System.Windows.Forms.Label();
			this.txbThreadNum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txbSKUNums = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ckbCheckRepeat = new System.Windows.Forms.CheckBox();
			this.ckbUploadToYJXD = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.ckbAddTag = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnMark = new DevExpress.XtraEditors.SimpleButton();
			this.ckbAddMarkByPic = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtLinkMarkAmount = new System.Windows.Forms.TextBox();
			this.txtLinkMarkHour = new System.Windows.Forms.TextBox();
			this.ckbLinkMark = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.rdbTranslateTh2En = new System.Windows.Forms.RadioButton();
			this.rdbTranslateTh2Th = new System.Windows.Forms.RadioButton();
			this.label19 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.rdbTranslateId2En = new System.Windows.Forms.RadioButton();
			this.rdbTranslateId2Id = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.rdbTranslateTh2No = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rdbTranslateId2No = new System.Windows.Forms.RadioButton();
			this.lblPageMessage = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.label12 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rdbTranslateBr2Br = new System.Windows.Forms.RadioButton();
			this.rdbTranslateBr2No = new System.Windows.Forms.RadioButton();
			this.rdbTranslateBr2En = new System.Windows.Forms.RadioButton();
			this.label13 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.rdbTranslateMy2No = new System.Windows.Forms.RadioButton();
			this.rdbTranslateMy2En = new System.Windows.Forms.RadioButton();
			this.label15 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.rdbFilterRepeatByNo = new System.Windows.Forms.RadioButton();
			this.rdbFilterRepeatByShop = new System.Windows.Forms.RadioButton();
			this.rdbFilterRepeatBySite = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.ckbAddSpecPrefix = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.rdbTranslateVn2Vn = new System.Windows.Forms.RadioButton();
			this.rdbTranslateVn2No = new System.Windows.Forms.RadioButton();
			this.rdbTranslateVn2En = new System.Windows.Forms.RadioButton();
			this.ckbToSimplified = new System.Windows.Forms.CheckBox();
			this.ckbNoTransDesc = new System.Windows.Forms.CheckBox();
			this.ckbNoTransSpec = new System.Windows.Forms.CheckBox();
			this.ckbNoTransTitle = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.txbThreadPause = new System.Windows.Forms.TextBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.rdbTranslateMx2Mx = new System.Windows.Forms.RadioButton();
			this.rdbTranslateMx2No = new System.Windows.Forms.RadioButton();
			this.rdbTranslateMx2En = new System.Windows.Forms.RadioButton();
			this.label21 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.rdbTranslateSg2No = new System.Windows.Forms.RadioButton();
			this.rdbTranslateSg2En = new System.Windows.Forms.RadioButton();
			this.label22 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel10.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(407, 559);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 33;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.Location = new System.Drawing.Point(326, 559);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 32;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// ckbUpload20XQPic
			// 
			this.ckbUpload20XQPic.AutoSize = true;
			this.ckbUpload20XQPic.Location = new System.Drawing.Point(23, 3);
			this.ckbUpload20XQPic.Name = "ckbUpload20XQPic";
			this.ckbUpload20XQPic.Size = new System.Drawing.Size(216, 16);
			this.ckbUpload20XQPic.TabIndex = 43;
			this.ckbUpload20XQPic.Text = "详情图超过20张时仅上传前20张图片";
			this.ckbUpload20XQPic.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(2, 7);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 12);
			this.label11.TabIndex = 42;
			this.label11.Text = "A.";
			// 
			// rdbEnd18
			// 
			this.rdbEnd18.AutoSize = true;
			this.rdbEnd18.Location = new System.Drawing.Point(340, 25);
			this.rdbEnd18.Name = "rdbEnd18";
			this.rdbEnd18.Size = new System.Drawing.Size(95, 16);
			this.rdbEnd18.TabIndex = 53;
			this.rdbEnd18.TabStop = true;
			this.rdbEnd18.Text = "截取后20个字";
			this.rdbEnd18.UseVisualStyleBackColor = true;
			// 
			// rdbFirst18
			// 
			this.rdbFirst18.AutoSize = true;
			this.rdbFirst18.Location = new System.Drawing.Point(232, 25);
			this.rdbFirst18.Name = "rdbFirst18";
			this.rdbFirst18.Size = new System.Drawing.Size(95, 16);
			this.rdbFirst18.TabIndex = 52;
			this.rdbFirst18.TabStop = true;
			this.rdbFirst18.Text = "截取前20个字";
			this.rdbFirst18.UseVisualStyleBackColor = true;
			// 
			// rdbNo
			// 
			this.rdbNo.AutoSize = true;
			this.rdbNo.Location = new System.Drawing.Point(163, 25);
			this.rdbNo.Name = "rdbNo";
			this.rdbNo.Size = new System.Drawing.Size(59, 16);
			this.rdbNo.TabIndex = 51;
			this.rdbNo.TabStop = true;
			this.rdbNo.Text = "不处理";
			this.rdbNo.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(5, 27);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(143, 12);
			this.label14.TabIndex = 50;
			this.label14.Text = "B. 商品规格超过20个字时";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(197, 12);
			this.label1.TabIndex = 54;
			this.label1.Text = "获取     小时内最多       条数据";
			this.label1.Visible = false;
			// 
			// simpleButton1
			// 
			this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.simpleButton1.Location = new System.Drawing.Point(348, 39);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(136, 23);
			this.simpleButton1.TabIndex = 55;
			this.simpleButton1.Text = "切换授权方式";
			this.simpleButton1.Visible = false;
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(26, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 12);
			this.label2.TabIndex = 56;
			this.label2.Text = "C. 上传多线程数量:";
			// 
			// txbThreadNum
			// 
			this.txbThreadNum.Location = new System.Drawing.Point(140, 43);
			this.txbThreadNum.Name = "txbThreadNum";
			this.txbThreadNum.Size = new System.Drawing.Size(53, 21);
			this.txbThreadNum.TabIndex = 57;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(195, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 12);
			this.label3.TabIndex = 58;
			this.label3.Text = "(建议设置3~6之间)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(395, 140);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(89, 12);
			this.label4.TabIndex = 59;
			this.label4.Text = "E. SKU数量超过";
			this.label4.Visible = false;
			// 
			// txbSKUNums
			// 
			this.txbSKUNums.Location = new System.Drawing.Point(287, 150);
			this.txbSKUNums.Name = "txbSKUNums";
			this.txbSKUNums.Size = new System.Drawing.Size(47, 21);
			this.txbSKUNums.TabIndex = 60;
			this.txbSKUNums.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(336, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 61;
			this.label5.Text = "时自动过滤";
			this.label5.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(27, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 62;
			this.label6.Text = "D.";
			// 
			// ckbCheckRepeat
			// 
			this.ckbCheckRepeat.AutoSize = true;
			this.ckbCheckRepeat.Location = new System.Drawing.Point(47, 108);
			this.ckbCheckRepeat.Name = "ckbCheckRepeat";
			this.ckbCheckRepeat.Size = new System.Drawing.Size(168, 16);
			this.ckbCheckRepeat.TabIndex = 63;
			this.ckbCheckRepeat.Text = "商品描述显示商品规格信息";
			this.ckbCheckRepeat.UseVisualStyleBackColor = true;
			// 
			// ckbUploadToYJXD
			// 
			this.ckbUploadToYJXD.AutoSize = true;
			this.ckbUploadToYJXD.Location = new System.Drawing.Point(336, 20);
			this.ckbUploadToYJXD.Name = "ckbUploadToYJXD";
			this.ckbUploadToYJXD.Size = new System.Drawing.Size(258, 16);
			this.ckbUploadToYJXD.TabIndex = 66;
			this.ckbUploadToYJXD.Text = "上传商品对应关系至下单助手,自动关联上家";
			this.ckbUploadToYJXD.UseVisualStyleBackColor = true;
			this.ckbUploadToYJXD.Visible = false;
			this.ckbUploadToYJXD.CheckedChanged += new System.EventHandler(this.ckbUploadToYJXD_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(26, 110);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 12);
			this.label7.TabIndex = 65;
			this.label7.Text = "E.";
			// 
			// ckbAddTag
			// 
			this.ckbAddTag.AutoSize = true;
			this.ckbAddTag.Checked = true;
			this.ckbAddTag.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbAddTag.Location = new System.Drawing.Point(47, 78);
			this.ckbAddTag.Name = "ckbAddTag";
			this.ckbAddTag.Size = new System.Drawing.Size(120, 16);
			this.ckbAddTag.TabIndex = 63;
			this.ckbAddTag.Text = "商品描述显示标签";
			this.ckbAddTag.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.rdbNo);
			this.panel1.Controls.Add(this.rdbFirst18);
			this.panel1.Controls.Add(this.rdbEnd18);
			this.panel1.Controls.Add(this.ckbUpload20XQPic);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Location = new System.Drawing.Point(421, 38);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(446, 55);
			this.panel1.TabIndex = 67;
			this.panel1.Visible = false;
			// 
			// btnMark
			// 
			this.btnMark.Location = new System.Drawing.Point(144, 134);
			this.btnMark.Name = "btnMark";
			this.btnMark.Size = new System.Drawing.Size(75, 23);
			this.btnMark.TabIndex = 32;
			this.btnMark.Text = "水印设置";
			this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
			// 
			// ckbAddMarkByPic
			// 
			this.ckbAddMarkByPic.AutoSize = true;
			this.ckbAddMarkByPic.Location = new System.Drawing.Point(47, 139);
			this.ckbAddMarkByPic.Name = "ckbAddMarkByPic";
			this.ckbAddMarkByPic.Size = new System.Drawing.Size(96, 16);
			this.ckbAddMarkByPic.TabIndex = 63;
			this.ckbAddMarkByPic.Text = "首图设置水印";
			this.ckbAddMarkByPic.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(26, 141);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(17, 12);
			this.label8.TabIndex = 65;
			this.label8.Text = "F.";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtLinkMarkAmount);
			this.panel2.Controls.Add(this.txtLinkMarkHour);
			this.panel2.Controls.Add(this.ckbLinkMark);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(348, 168);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(226, 55);
			this.panel2.TabIndex = 68;
			this.panel2.Visible = false;
			// 
			// txtLinkMarkAmount
			// 
			this.txtLinkMarkAmount.Location = new System.Drawing.Point(142, 30);
			this.txtLinkMarkAmount.Name = "txtLinkMarkAmount";
			this.txtLinkMarkAmount.Size = new System.Drawing.Size(31, 21);
			this.txtLinkMarkAmount.TabIndex = 60;
			this.txtLinkMarkAmount.Text = "1000";
			this.txtLinkMarkAmount.Visible = false;
			// 
			// txtLinkMarkHour
			// 
			this.txtLinkMarkHour.Location = new System.Drawing.Point(51, 30);
			this.txtLinkMarkHour.Name = "txtLinkMarkHour";
			this.txtLinkMarkHour.Size = new System.Drawing.Size(24, 21);
			this.txtLinkMarkHour.TabIndex = 60;
			this.txtLinkMarkHour.Text = "24";
			this.txtLinkMarkHour.Visible = false;
			// 
			// ckbLinkMark
			// 
			this.ckbLinkMark.AutoSize = true;
			this.ckbLinkMark.Location = new System.Drawing.Point(23, 9);
			this.ckbLinkMark.Name = "ckbLinkMark";
			this.ckbLinkMark.Size = new System.Drawing.Size(180, 16);
			this.ckbLinkMark.TabIndex = 63;
			this.ckbLinkMark.Text = "获取云链接成功后即删除链接";
			this.ckbLinkMark.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(4, 10);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(17, 12);
			this.label9.TabIndex = 54;
			this.label9.Text = "G.";
			this.label9.Visible = false;
			// 
			// rdbTranslateTh2En
			// 
			this.rdbTranslateTh2En.AutoSize = true;
			this.rdbTranslateTh2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateTh2En.Name = "rdbTranslateTh2En";
			this.rdbTranslateTh2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateTh2En.TabIndex = 70;
			this.rdbTranslateTh2En.TabStop = true;
			this.rdbTranslateTh2En.Text = "翻译成英文";
			this.rdbTranslateTh2En.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateTh2Th
			// 
			this.rdbTranslateTh2Th.AutoSize = true;
			this.rdbTranslateTh2Th.Location = new System.Drawing.Point(168, 4);
			this.rdbTranslateTh2Th.Name = "rdbTranslateTh2Th";
			this.rdbTranslateTh2Th.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateTh2Th.TabIndex = 69;
			this.rdbTranslateTh2Th.TabStop = true;
			this.rdbTranslateTh2Th.Text = "翻译成泰语";
			this.rdbTranslateTh2Th.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(10, 59);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(71, 12);
			this.label19.TabIndex = 71;
			this.label19.Text = "L. 泰国站点";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 89);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(71, 12);
			this.label10.TabIndex = 74;
			this.label10.Text = "L. 印尼站点";
			// 
			// rdbTranslateId2En
			// 
			this.rdbTranslateId2En.AutoSize = true;
			this.rdbTranslateId2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateId2En.Name = "rdbTranslateId2En";
			this.rdbTranslateId2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateId2En.TabIndex = 73;
			this.rdbTranslateId2En.TabStop = true;
			this.rdbTranslateId2En.Text = "翻译成英文";
			this.rdbTranslateId2En.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateId2Id
			// 
			this.rdbTranslateId2Id.AutoSize = true;
			this.rdbTranslateId2Id.Location = new System.Drawing.Point(168, 4);
			this.rdbTranslateId2Id.Name = "rdbTranslateId2Id";
			this.rdbTranslateId2Id.Size = new System.Drawing.Size(95, 16);
			this.rdbTranslateId2Id.TabIndex = 72;
			this.rdbTranslateId2Id.TabStop = true;
			this.rdbTranslateId2Id.Text = "翻译成印尼语";
			this.rdbTranslateId2Id.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.rdbTranslateTh2Th);
			this.panel3.Controls.Add(this.rdbTranslateTh2No);
			this.panel3.Controls.Add(this.rdbTranslateTh2En);
			this.panel3.Location = new System.Drawing.Point(83, 54);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(280, 25);
			this.panel3.TabIndex = 75;
			// 
			// rdbTranslateTh2No
			// 
			this.rdbTranslateTh2No.AutoSize = true;
			this.rdbTranslateTh2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateTh2No.Name = "rdbTranslateTh2No";
			this.rdbTranslateTh2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateTh2No.TabIndex = 73;
			this.rdbTranslateTh2No.TabStop = true;
			this.rdbTranslateTh2No.Text = "不翻译";
			this.rdbTranslateTh2No.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rdbTranslateId2Id);
			this.panel4.Controls.Add(this.rdbTranslateId2No);
			this.panel4.Controls.Add(this.rdbTranslateId2En);
			this.panel4.Location = new System.Drawing.Point(83, 84);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(280, 25);
			this.panel4.TabIndex = 76;
			// 
			// rdbTranslateId2No
			// 
			this.rdbTranslateId2No.AutoSize = true;
			this.rdbTranslateId2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateId2No.Name = "rdbTranslateId2No";
			this.rdbTranslateId2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateId2No.TabIndex = 73;
			this.rdbTranslateId2No.TabStop = true;
			this.rdbTranslateId2No.Text = "不翻译";
			this.rdbTranslateId2No.UseVisualStyleBackColor = true;
			// 
			// lblPageMessage
			// 
			this.lblPageMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblPageMessage.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
			this.lblPageMessage.Appearance.Options.UseForeColor = true;
			this.lblPageMessage.Location = new System.Drawing.Point(75, 290);
			this.lblPageMessage.Name = "lblPageMessage";
			this.lblPageMessage.Size = new System.Drawing.Size(260, 14);
			this.lblPageMessage.TabIndex = 77;
			this.lblPageMessage.Text = "台湾站点使用繁体中文, 其它站点默认翻译成英文";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.Location = new System.Drawing.Point(229, 139);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(244, 14);
			this.labelControl1.TabIndex = 77;
			this.labelControl1.Text = "可在[批量修改] [批量添加水印] 直接添加水印";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(71, 12);
			this.label12.TabIndex = 74;
			this.label12.Text = "L. 巴西站点";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.rdbTranslateBr2Br);
			this.panel5.Controls.Add(this.rdbTranslateBr2No);
			this.panel5.Controls.Add(this.rdbTranslateBr2En);
			this.panel5.Location = new System.Drawing.Point(83, 115);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(280, 25);
			this.panel5.TabIndex = 76;
			// 
			// rdbTranslateBr2Br
			// 
			this.rdbTranslateBr2Br.AutoSize = true;
			this.rdbTranslateBr2Br.Location = new System.Drawing.Point(168, 4);
			this.rdbTranslateBr2Br.Name = "rdbTranslateBr2Br";
			this.rdbTranslateBr2Br.Size = new System.Drawing.Size(107, 16);
			this.rdbTranslateBr2Br.TabIndex = 72;
			this.rdbTranslateBr2Br.TabStop = true;
			this.rdbTranslateBr2Br.Text = "翻译成葡萄牙语";
			this.rdbTranslateBr2Br.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateBr2No
			// 
			this.rdbTranslateBr2No.AutoSize = true;
			this.rdbTranslateBr2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateBr2No.Name = "rdbTranslateBr2No";
			this.rdbTranslateBr2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateBr2No.TabIndex = 73;
			this.rdbTranslateBr2No.TabStop = true;
			this.rdbTranslateBr2No.Text = "不翻译";
			this.rdbTranslateBr2No.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateBr2En
			// 
			this.rdbTranslateBr2En.AutoSize = true;
			this.rdbTranslateBr2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateBr2En.Name = "rdbTranslateBr2En";
			this.rdbTranslateBr2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateBr2En.TabIndex = 73;
			this.rdbTranslateBr2En.TabStop = true;
			this.rdbTranslateBr2En.Text = "翻译成英文";
			this.rdbTranslateBr2En.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(10, 151);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(71, 12);
			this.label13.TabIndex = 74;
			this.label13.Text = "L. 马来站点";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.rdbTranslateMy2No);
			this.panel6.Controls.Add(this.rdbTranslateMy2En);
			this.panel6.Location = new System.Drawing.Point(83, 146);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(280, 25);
			this.panel6.TabIndex = 76;
			// 
			// rdbTranslateMy2No
			// 
			this.rdbTranslateMy2No.AutoSize = true;
			this.rdbTranslateMy2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateMy2No.Name = "rdbTranslateMy2No";
			this.rdbTranslateMy2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateMy2No.TabIndex = 73;
			this.rdbTranslateMy2No.TabStop = true;
			this.rdbTranslateMy2No.Text = "不翻译";
			this.rdbTranslateMy2No.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateMy2En
			// 
			this.rdbTranslateMy2En.AutoSize = true;
			this.rdbTranslateMy2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateMy2En.Name = "rdbTranslateMy2En";
			this.rdbTranslateMy2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateMy2En.TabIndex = 73;
			this.rdbTranslateMy2En.TabStop = true;
			this.rdbTranslateMy2En.Text = "翻译成英文";
			this.rdbTranslateMy2En.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(27, 197);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(71, 12);
			this.label15.TabIndex = 74;
			this.label15.Text = "H. 标题过滤";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.rdbFilterRepeatByNo);
			this.panel7.Controls.Add(this.rdbFilterRepeatByShop);
			this.panel7.Controls.Add(this.rdbFilterRepeatBySite);
			this.panel7.Location = new System.Drawing.Point(100, 192);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(370, 25);
			this.panel7.TabIndex = 76;
			// 
			// rdbFilterRepeatByNo
			// 
			this.rdbFilterRepeatByNo.AutoSize = true;
			this.rdbFilterRepeatByNo.Location = new System.Drawing.Point(6, 4);
			this.rdbFilterRepeatByNo.Name = "rdbFilterRepeatByNo";
			this.rdbFilterRepeatByNo.Size = new System.Drawing.Size(59, 16);
			this.rdbFilterRepeatByNo.TabIndex = 73;
			this.rdbFilterRepeatByNo.TabStop = true;
			this.rdbFilterRepeatByNo.Text = "不禁止";
			this.rdbFilterRepeatByNo.UseVisualStyleBackColor = true;
			// 
			// rdbFilterRepeatByShop
			// 
			this.rdbFilterRepeatByShop.AutoSize = true;
			this.rdbFilterRepeatByShop.Location = new System.Drawing.Point(225, 4);
			this.rdbFilterRepeatByShop.Name = "rdbFilterRepeatByShop";
			this.rdbFilterRepeatByShop.Size = new System.Drawing.Size(143, 16);
			this.rdbFilterRepeatByShop.TabIndex = 73;
			this.rdbFilterRepeatByShop.TabStop = true;
			this.rdbFilterRepeatByShop.Text = "同一店铺禁止重复提交";
			this.rdbFilterRepeatByShop.UseVisualStyleBackColor = true;
			// 
			// rdbFilterRepeatBySite
			// 
			this.rdbFilterRepeatBySite.AutoSize = true;
			this.rdbFilterRepeatBySite.Location = new System.Drawing.Point(75, 4);
			this.rdbFilterRepeatBySite.Name = "rdbFilterRepeatBySite";
			this.rdbFilterRepeatBySite.Size = new System.Drawing.Size(143, 16);
			this.rdbFilterRepeatBySite.TabIndex = 73;
			this.rdbFilterRepeatBySite.TabStop = true;
			this.rdbFilterRepeatBySite.Text = "同一站点禁止重复提交";
			this.rdbFilterRepeatBySite.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(26, 170);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(17, 12);
			this.label16.TabIndex = 79;
			this.label16.Text = "G.";
			// 
			// ckbAddSpecPrefix
			// 
			this.ckbAddSpecPrefix.AutoSize = true;
			this.ckbAddSpecPrefix.Location = new System.Drawing.Point(47, 168);
			this.ckbAddSpecPrefix.Name = "ckbAddSpecPrefix";
			this.ckbAddSpecPrefix.Size = new System.Drawing.Size(180, 16);
			this.ckbAddSpecPrefix.TabIndex = 78;
			this.ckbAddSpecPrefix.Text = "规格货号加上商品编码的前缀";
			this.ckbAddSpecPrefix.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(9, 184);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(71, 12);
			this.label17.TabIndex = 74;
			this.label17.Text = "L. 越南站点";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.rdbTranslateVn2Vn);
			this.panel8.Controls.Add(this.rdbTranslateVn2No);
			this.panel8.Controls.Add(this.rdbTranslateVn2En);
			this.panel8.Location = new System.Drawing.Point(83, 178);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(280, 25);
			this.panel8.TabIndex = 76;
			// 
			// rdbTranslateVn2Vn
			// 
			this.rdbTranslateVn2Vn.AutoSize = true;
			this.rdbTranslateVn2Vn.Location = new System.Drawing.Point(168, 4);
			this.rdbTranslateVn2Vn.Name = "rdbTranslateVn2Vn";
			this.rdbTranslateVn2Vn.Size = new System.Drawing.Size(95, 16);
			this.rdbTranslateVn2Vn.TabIndex = 72;
			this.rdbTranslateVn2Vn.TabStop = true;
			this.rdbTranslateVn2Vn.Text = "翻译成越南语";
			this.rdbTranslateVn2Vn.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateVn2No
			// 
			this.rdbTranslateVn2No.AutoSize = true;
			this.rdbTranslateVn2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateVn2No.Name = "rdbTranslateVn2No";
			this.rdbTranslateVn2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateVn2No.TabIndex = 73;
			this.rdbTranslateVn2No.TabStop = true;
			this.rdbTranslateVn2No.Text = "不翻译";
			this.rdbTranslateVn2No.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateVn2En
			// 
			this.rdbTranslateVn2En.AutoSize = true;
			this.rdbTranslateVn2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateVn2En.Name = "rdbTranslateVn2En";
			this.rdbTranslateVn2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateVn2En.TabIndex = 73;
			this.rdbTranslateVn2En.TabStop = true;
			this.rdbTranslateVn2En.Text = "翻译成英文";
			this.rdbTranslateVn2En.UseVisualStyleBackColor = true;
			// 
			// ckbToSimplified
			// 
			this.ckbToSimplified.AutoSize = true;
			this.ckbToSimplified.Location = new System.Drawing.Point(88, 268);
			this.ckbToSimplified.Name = "ckbToSimplified";
			this.ckbToSimplified.Size = new System.Drawing.Size(252, 16);
			this.ckbToSimplified.TabIndex = 89;
			this.ckbToSimplified.Text = "除台湾站外, 其它站点上传中文时转为简体";
			this.ckbToSimplified.UseVisualStyleBackColor = true;
			// 
			// ckbNoTransDesc
			// 
			this.ckbNoTransDesc.AutoSize = true;
			this.ckbNoTransDesc.Location = new System.Drawing.Point(178, 243);
			this.ckbNoTransDesc.Name = "ckbNoTransDesc";
			this.ckbNoTransDesc.Size = new System.Drawing.Size(84, 16);
			this.ckbNoTransDesc.TabIndex = 90;
			this.ckbNoTransDesc.Text = "描述不翻译";
			this.ckbNoTransDesc.UseVisualStyleBackColor = true;
			// 
			// ckbNoTransSpec
			// 
			this.ckbNoTransSpec.AutoSize = true;
			this.ckbNoTransSpec.Location = new System.Drawing.Point(263, 243);
			this.ckbNoTransSpec.Name = "ckbNoTransSpec";
			this.ckbNoTransSpec.Size = new System.Drawing.Size(84, 16);
			this.ckbNoTransSpec.TabIndex = 91;
			this.ckbNoTransSpec.Text = "规格不翻译";
			this.ckbNoTransSpec.UseVisualStyleBackColor = true;
			// 
			// ckbNoTransTitle
			// 
			this.ckbNoTransTitle.AutoSize = true;
			this.ckbNoTransTitle.Location = new System.Drawing.Point(88, 243);
			this.ckbNoTransTitle.Name = "ckbNoTransTitle";
			this.ckbNoTransTitle.Size = new System.Drawing.Size(84, 16);
			this.ckbNoTransTitle.TabIndex = 92;
			this.ckbNoTransTitle.Text = "标题不翻译";
			this.ckbNoTransTitle.UseVisualStyleBackColor = true;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(196, 21);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(107, 12);
			this.label18.TabIndex = 93;
			this.label18.Text = "秒(设为0则不间隔)";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(26, 21);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(113, 12);
			this.label20.TabIndex = 94;
			this.label20.Text = "B. 商品上传的间隔:";
			// 
			// txbThreadPause
			// 
			this.txbThreadPause.Location = new System.Drawing.Point(140, 16);
			this.txbThreadPause.Name = "txbThreadPause";
			this.txbThreadPause.Size = new System.Drawing.Size(53, 21);
			this.txbThreadPause.TabIndex = 95;
			this.txbThreadPause.Text = "30";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.rdbTranslateMx2Mx);
			this.panel9.Controls.Add(this.rdbTranslateMx2No);
			this.panel9.Controls.Add(this.rdbTranslateMx2En);
			this.panel9.Location = new System.Drawing.Point(83, 209);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(280, 25);
			this.panel9.TabIndex = 78;
			// 
			// rdbTranslateMx2Mx
			// 
			this.rdbTranslateMx2Mx.AutoSize = true;
			this.rdbTranslateMx2Mx.Location = new System.Drawing.Point(168, 4);
			this.rdbTranslateMx2Mx.Name = "rdbTranslateMx2Mx";
			this.rdbTranslateMx2Mx.Size = new System.Drawing.Size(107, 16);
			this.rdbTranslateMx2Mx.TabIndex = 72;
			this.rdbTranslateMx2Mx.TabStop = true;
			this.rdbTranslateMx2Mx.Text = "翻译成西班牙语";
			this.rdbTranslateMx2Mx.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateMx2No
			// 
			this.rdbTranslateMx2No.AutoSize = true;
			this.rdbTranslateMx2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateMx2No.Name = "rdbTranslateMx2No";
			this.rdbTranslateMx2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateMx2No.TabIndex = 73;
			this.rdbTranslateMx2No.TabStop = true;
			this.rdbTranslateMx2No.Text = "不翻译";
			this.rdbTranslateMx2No.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateMx2En
			// 
			this.rdbTranslateMx2En.AutoSize = true;
			this.rdbTranslateMx2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateMx2En.Name = "rdbTranslateMx2En";
			this.rdbTranslateMx2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateMx2En.TabIndex = 73;
			this.rdbTranslateMx2En.TabStop = true;
			this.rdbTranslateMx2En.Text = "翻译成英文";
			this.rdbTranslateMx2En.UseVisualStyleBackColor = true;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(10, 215);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(71, 12);
			this.label21.TabIndex = 77;
			this.label21.Text = "L. 墨西哥站";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel9);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.ckbNoTransDesc);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.ckbNoTransSpec);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.ckbNoTransTitle);
			this.groupBox1.Controls.Add(this.ckbToSimplified);
			this.groupBox1.Controls.Add(this.panel5);
			this.groupBox1.Controls.Add(this.panel10);
			this.groupBox1.Controls.Add(this.panel6);
			this.groupBox1.Controls.Add(this.panel8);
			this.groupBox1.Controls.Add(this.lblPageMessage);
			this.groupBox1.Location = new System.Drawing.Point(19, 230);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(457, 319);
			this.groupBox1.TabIndex = 96;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "针对非全球店铺设置";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.rdbTranslateSg2No);
			this.panel10.Controls.Add(this.rdbTranslateSg2En);
			this.panel10.Location = new System.Drawing.Point(83, 20);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(280, 25);
			this.panel10.TabIndex = 76;
			// 
			// rdbTranslateSg2No
			// 
			this.rdbTranslateSg2No.AutoSize = true;
			this.rdbTranslateSg2No.Location = new System.Drawing.Point(6, 4);
			this.rdbTranslateSg2No.Name = "rdbTranslateSg2No";
			this.rdbTranslateSg2No.Size = new System.Drawing.Size(59, 16);
			this.rdbTranslateSg2No.TabIndex = 73;
			this.rdbTranslateSg2No.TabStop = true;
			this.rdbTranslateSg2No.Text = "不翻译";
			this.rdbTranslateSg2No.UseVisualStyleBackColor = true;
			// 
			// rdbTranslateSg2En
			// 
			this.rdbTranslateSg2En.AutoSize = true;
			this.rdbTranslateSg2En.Location = new System.Drawing.Point(75, 4);
			this.rdbTranslateSg2En.Name = "rdbTranslateSg2En";
			this.rdbTranslateSg2En.Size = new System.Drawing.Size(83, 16);
			this.rdbTranslateSg2En.TabIndex = 73;
			this.rdbTranslateSg2En.TabStop = true;
			this.rdbTranslateSg2En.Text = "翻译成英文";
			this.rdbTranslateSg2En.UseVisualStyleBackColor = true;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(10, 25);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(71, 12);
			this.label22.TabIndex = 74;
			this.label22.Text = "L. 新加坡站";
			// 
			// UploadSetView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(494, 601);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.txbThreadPause);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.ckbAddSpecPrefix);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txbThreadNum);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.ckbUploadToYJXD);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.ckbAddTag);
			this.Controls.Add(this.ckbAddMarkByPic);
			this.Controls.Add(this.ckbCheckRepeat);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txbSKUNums);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnMark);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UploadSetView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "上传设置";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
