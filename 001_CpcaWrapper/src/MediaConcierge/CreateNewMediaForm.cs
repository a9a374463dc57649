/*
 * Handles the paper-size inputs and the adjustment-parameter panel of the media-creation form.
 * SetMmInchSetting stores what was typed, then redisplays width and length in the other unit
 * system. A left click on a grid data cell records the clicked row and column and calls
 * SetMediaAdjParamGroupBox. Each SetMediaAdjParamGroupBox* method fills the shared groupBox1 with
 * message-ID captions and numbered item/value label pairs read from createMedia.Param, and some
 * vary the rows by device name. These methods only ever switch controls on and never hide any, so
 * stale rows must be hidden before they run.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge {
	public partial class
	CreateNewMediaForm : Form {


		/// <summary>
		/// Redisplays the width and length boxes and their unit and range labels in one unit
		/// system. The stored sizes live in two pairs of fields, one per unit. The display divisors
		/// imply inch values are kept in hundredths of an inch and mm values in tenths of a
		/// millimetre.
		/// </summary>
		private void
		SetMmInchSetting(int radioButtonID) {

			// If the user edited either box, the typed text is committed first, in whichever unit
			// isUnitMm() reports at this point, so the edit is not lost. Modified is cleared
			// beforehand so the same edit is not committed twice on a later call.
			if (this.widthTextBox.Modified || lengthTextBox.Modified) {
				this.widthTextBox.Modified = false;
				this.lengthTextBox.Modified = false;

				if (true == isUnitMm()) {
					SetInputtedMmSize();
				} else {
					SetInputtedInchSize();
				}
			}

			// The branch taken when isUnitMm() is true fills inch labels and inch values, and the
			// else branch fills millimetre ones. The range labels come from GetDeviceRange, whose
			// flag is false for inches and true for millimetres.
			var comm = new CommonFunctions();
			if (true == isUnitMm())
			{
				paperHeightUnitLabel.Text = comm.GetMessageFromMessage_ID("MCT_COM_INCH_TX");
				paperHeightUnitRangeLabel.Text = GetDeviceRange("MCT_COM_LENGTHY_IT", false);
				paperWidthUnitLabel.Text = comm.GetMessageFromMessage_ID("MCT_COM_INCH_TX");
				paperWidthUnitRangeLabel.Text = GetDeviceRange("MCT_COM_WIDTHX_IT", false);

				// Conversion only runs when an inch field is still zero, so an inch value that is
				// already stored is reused as is rather than recomputed from millimetres.
				if (MediaWidthInch == 0 || MediaLengthInch == 0){

					// A size sitting exactly on a device limit maps to the matching stored limit
					// in the other unit rather than a converted one. That way a minimum or maximum
					// stays exactly on the bound instead of drifting by rounding.
					if (MediaWidthMm == MinWidthMm){
						MediaWidthInch = MinWidthInch;
					}else if ( MediaWidthMm == MaxWidthMm ){
						MediaWidthInch = MaxWidthInch;
					}else{
						// The converted value is cast to short to fit the field; any fractional
						// part the conversion returns is truncated by the cast.
						MediaWidthInch = (short)(comm.convertMmToInch(MediaWidthMm));
					}

					if (MediaLengthMm == MinLengthMm){
						MediaLengthInch = MinLengthInch;
					}else if (MediaLengthMm == MaxLengthMm ){
						MediaLengthInch = MaxLengthInch;
					}else{
						MediaLengthInch = (short)(comm.convertMmToInch(MediaLengthMm));
					}
				}

				// A blank box stays blank, so switching units never puts a value into a field the
				// user has not filled.
				if (widthTextBox.Text != "") {
					// Hundredths of an inch are shown with two decimals, for example 850 becomes
					// "8.50". The decimal separator follows the current culture.
					widthTextBox.Text = string.Format("{0:f2}", MediaWidthInch / 100.0f);
				}

				if (lengthTextBox.Text != "") {
					lengthTextBox.Text = string.Format("{0:f2}", MediaLengthInch / 100.0f);
				}
			}
			else {
				paperHeightUnitLabel.Text = comm.GetMessageFromMessage_ID("MCT_COM_MM_TX");
				paperHeightUnitRangeLabel.Text = GetDeviceRange("MCT_COM_LENGTHY_IT", true);
				paperWidthUnitLabel.Text = comm.GetMessageFromMessage_ID("MCT_COM_MM_TX");
				paperWidthUnitRangeLabel.Text = GetDeviceRange("MCT_COM_WIDTHX_IT", true);

				// This is the mirror of the inch branch. Millimetre fields are derived only when
				// one of them is zero, and exact inch limits snap to the stored millimetre limits.
				if (MediaWidthMm == 0 || MediaLengthMm == 0){

					if( MediaWidthInch == MinWidthInch ){
						MediaWidthMm = MinWidthMm;
					}else if ( MediaWidthInch == MaxWidthInch ){
						MediaWidthMm = MaxWidthMm;
					}else{
						MediaWidthMm = (short)(comm.convertInchToMm(MediaWidthInch));
					}

					if ( MediaLengthInch == MinLengthInch ){
						MediaLengthMm = MinLengthMm;
					}else if ( MediaLengthInch == MaxLengthInch ){
						MediaLengthMm = MaxLengthMm;
					}else{
						MediaLengthMm = (short)(comm.convertInchToMm(MediaLengthInch));
					}
				}

				if (widthTextBox.Text != "") {
					// Tenths of a millimetre are shown with one decimal, for example 2100 becomes
					// "210.0".
					widthTextBox.Text = string.Format("{0:f1}", MediaWidthMm / 10.0f);
				}

				if (lengthTextBox.Text != "") {
					lengthTextBox.Text = string.Format("{0:f1}", MediaLengthMm / 10.0f);
				}
			}
		}

		/// <summary>
		/// Refreshes the parameter panel for the cell the user clicks in dataGridView1.
		/// </summary>
		private void
		dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			// A negative index means a header cell was clicked, so the click does nothing.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;

			// Right and middle clicks are ignored, so only a left click changes the stored
			// selection.
			if (e.Button != MouseButtons.Left)
				return;

			// The selection is stored in fields before the refresh because
			// SetMediaAdjParamGroupBox takes no arguments.
			dataGridView1SelectedRowIndex	 = e.RowIndex;
			dataGridView1SelectedColumnIndex = e.ColumnIndex;

			SetMediaAdjParamGroupBox();
		}

		/// <summary>
		/// Shows the face-up and face-down curl values, plus a third duplex row. It also enables
		/// the edit button and hides lineLabel.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxCurl() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"カールの向き"*/"MCT_COM_CURLCRRLV_TX");

			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"オモテ"*/"MCT_COM_FACEUP_IT");
			valueLabel1.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.FACEUP_CURL)).ToString();

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"ウラ"*/"MCT_COM_FACEDOWN_IT");
			valueLabel2.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.FACEDOWN_CURL)).ToString();

			// The duplex row appears only when the parameter set actually contains DUPLEX_CURL.
			// Otherwise row 3 keeps whatever text and visibility it had before.
			if (true == createMedia.Param.HasParam(MediaParamConst.ADJ_PARAM.DUPLEX_CURL)) {
				itemLabel3.Text = comm.GetMessageFromMessage_ID(/*"両面印刷"*/"MCT_COM_CURL2SIDE_IT");
				valueLabel3.Text = (createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.DUPLEX_CURL)).ToString();

				valueLabel3.Visible	 = true;
				itemLabel3.Visible	 = true;
			}

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			valueLabel2.Visible		 = true;
			itemLabel2.Visible		 = true;
			this.editButton.Enabled	 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the gloss and fine-black adjustment, both of which are derived from the single
		/// GROSS parameter.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjGrosFb() {
			var comm = new CommonFunctions();

			// The caption depends on whether fine-black adjustment is supported. The same check at
			// the end decides whether row 2 is shown at all.
			if (true == MediaParamConst.CanAdjFineBlack()) {
				groupBox1.Text = comm.GetMessageFromMessage_ID(/*"光沢・細線黒"*/"MCT_COM_ADJGLOSFB_TX");
			} else {
				groupBox1.Text = comm.GetMessageFromMessage_ID(/*"紙光沢Ｖ"*/"MCT_COM_PAPGROSS_TX");
			}

			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"光沢"*/"MCT_COM_GLOS_IT");
			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"細線黒"*/"MCT_COM_FINEBK_IT");
			// A negative GROSS value is shown as is in row 1, and its negation in row 2. For
			// example, -3 gives "-3" and "3". A zero or positive value such as 5 gives "5" and
			// "0".
			if (0 > createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.GROSS)) {
				valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.GROSS).ToString();
				valueLabel2.Text = (-createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.GROSS)).ToString();
			} else {
				valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.GROSS).ToString();
				valueLabel2.Text = "0";
			}

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;

			if (true == MediaParamConst.CanAdjFineBlack()) {
				valueLabel2.Visible	 = true;
				itemLabel2.Visible	 = true;
			}
			this.editButton.Enabled	 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows four toner-end values: level and value for side 1, then level and value for side
		/// 2. It enables editing and hides lineLabel.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxCocrtendTnr() {
			var comm = new CommonFunctions();

			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"・濃度－トナー"*/"MCT_COM_COCRTENDTNR_TX");

			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"画像＿トナー、表ＨＳ＿ＬＬＴ"*/"MCT_COM_ADJIMGTFRTHSLLT_IT");
			valueLabel1.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE1_END_TONNER_LEVEL).ToString();

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"画像＿トナー、表ＨＳ＿ＶＬＴ"*/"MCT_COM_ADJIMGTFRTHSVLT_IT");
			valueLabel2.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE1_END_TONNER_VALUE).ToString();

			itemLabel3.Text = comm.GetMessageFromMessage_ID(/*"画像＿トナー、裏ＨＳ＿ＬＬＴ"*/"MCT_COM_ADJIMGTBCKHSLLT_IT");
			valueLabel3.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE2_END_TONNER_LEVEL).ToString();

			itemLabel4.Text = comm.GetMessageFromMessage_ID(/*"画像＿トナー、裏ＨＳ＿ＶＬＴ"*/"MCT_COM_ADJIMGTBCKHSVLT_IT");
			valueLabel4.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE2_END_TONNER_VALUE).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			valueLabel2.Visible		 = true;
			itemLabel2.Visible		 = true;
			itemLabel3.Visible		 = true;
			valueLabel3.Visible		 = true;
			itemLabel4.Visible		 = true;
			valueLabel4.Visible		 = true;
			this.editButton.Enabled	 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Summarises the image adjustments. Each row reports only whether its whole group of
		/// parameters is still at default, not the values themselves.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjImg() {
			var comm = new CommonFunctions();

			var viewModel        = new MediaListViewModel();

			string notAdjusted = comm.GetMessageFromMessage_ID(/*"未調整あり"*/"MCT_COM_NOTAJUSTED_TX");
			string adjusted    = comm.GetMessageFromMessage_ID(/*"調整済み"*/"MCT_COM_AJUSTED_TX");

			string deviceName = comm.getDeviceName();

			groupBox1.Text = comm.GetMessageFromMessage_ID(/*"画像調整"*/"MCT_COM_ADJIMGT_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"レジスト、表"*/"MCT_COM_REGITIP_IT");
			// The non-short-circuit & evaluates every IsDefault call. The row reads as default
			// only when both the side 1 and side 2 parameters are default.
			valueLabel1.Text =
				viewModel.GetAjustedNotajustedString(
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST));

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"レジスト、横"*/"MCT_COM_LEFTREGI_IT");
			valueLabel2.Text =
				viewModel.GetAjustedNotajustedString(
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST));

			itemLabel3.Text = comm.GetMessageFromMessage_ID(/*"倍率"*/"MCT_COM_SUBZOOM_IT");
			valueLabel3.Text =
				viewModel.GetAjustedNotajustedString(
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_VMAG) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_VMAG) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_HMAG) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_HMAG));

			itemLabel4.Text = comm.GetMessageFromMessage_ID(/*"写像、弧"*/"MCT_COM_SHKUHS_IT");
			valueLabel4.Text =
				viewModel.GetAjustedNotajustedString(
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TILT_BOTTOM) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TILT_LEFT) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TILT_RIGHT) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TILT_BOTTOM) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TILT_LEFT) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TILT_RIGHT));

			itemLabel5.Text = comm.GetMessageFromMessage_ID(/*"台形歪み"*/"MCT_COM_DIKIHS_IT");
			valueLabel5.Text =
				viewModel.GetAjustedNotajustedString(
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TRAPEZ_HEIGHT) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TRAPEZ_BOTTOM) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_TRAPEZ_TOP) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TRAPEZ_HEIGHT) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TRAPEZ_BOTTOM) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TRAPEZ_TOP));

			itemLabel6.Text = comm.GetMessageFromMessage_ID(/*"直角歪み"*/"MCT_COM_CHKKHS_IT");
			valueLabel6.Text =
				viewModel.GetAjustedNotajustedString(
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_RANGLE_LENGTH) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_RANGLE_BOTTOM) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_RANGLE_TOP) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_RANGLE_LENGTH) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_RANGLE_BOTTOM) &
				createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_RANGLE_TOP));

			// Row 7 exists only on these two device names. On other devices rows 7 and 8 are not
			// touched here.
			if (deviceName == "iPC10K" || deviceName == "iPC10010") {
				itemLabel7.Text = comm.GetMessageFromMessage_ID(/*"AT 裏 LA"*/"MCT_COM_ATADJBCKLA_IT");
				itemLabel7.Visible = true;
				valueLabel7.Text =
					viewModel.GetAjustedNotajustedString(
					createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_TOP_AUTO_REG));
				valueLabel7.Visible = true;
			}
			// Both devices get row 8, but for iPC10010 the check also includes the four
			// skew-roller parameters. So changing any of those marks the row as adjusted on that
			// model only.
			if (deviceName == "iPC10K") {
				itemLabel8.Text = comm.GetMessageFromMessage_ID(/*"ＵＳスューＭＣ"*/"MCT_COM_USYMCADJ_IT");
				itemLabel8.Visible = true;
				valueLabel8.Text =
					viewModel.GetAjustedNotajustedString(
					createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE1_SKEW) &
					createMedia.Param.IsDefault(MediaParamConst.ADJ_PARAM.SIDE2_SKEW));
				valueLabel8.Visible = true;
			} else if (deviceName == "iPC10010") {
				itemLabel8.Text = comm.GetMessageFromMessage_ID(/*"ＵＳスューＭＣ"*/"MCT_COM_USYMCADJ_IT");
				itemLabel8.Visible = true;
				valueLabel8.Text =
					viewModel.GetAjustedNotajustedString(
					createMedia.Param.IsDefault(MediaParamConst.
					ADJ_PARAM.SIDE1_SKEW) &
					createMedia.Param.IsDefault(MediaParamConst.
					ADJ_PARAM.SIDE2_SKEW) &
					createMedia.Param.IsDefault(MediaParamConst.
					ADJ_PARAM.SIDE1_L_SKEW_ROLLER) &
					createMedia.Param.IsDefault(MediaParamConst.
					ADJ_PARAM.SIDE2_L_SKEW_ROLLER) &
					createMedia.Param.IsDefault(MediaParamConst.
					ADJ_PARAM.SIDE1_L_SKEW_ROLLER_SPD) &
					createMedia.Param.IsDefault(MediaParamConst.
					ADJ_PARAM.SIDE2_L_SKEW_ROLLER_SPD));
				valueLabel8.Visible = true;
			}

			// Rows 1 to 6 are always shown. This is the only method here that makes lineLabel
			// visible.
			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			valueLabel2.Visible		 = true;
			itemLabel2.Visible		 = true;
			itemLabel3.Visible		 = true;
			valueLabel3.Visible		 = true;
			itemLabel4.Visible		 = true;
			valueLabel4.Visible		 = true;
			itemLabel5.Visible		 = true;
			valueLabel5.Visible		 = true;
			itemLabel6.Visible		 = true;
			valueLabel6.Visible		 = true;
			this.editButton.Enabled	 = true;
			lineLabel.Visible		 = true;
		}

		/// <summary>
		/// Shows the gutter shift value. Unlike most of the other methods, it leaves editButton
		/// unchanged.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxCreep() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"糊しろ作成調整"*/"MCT_COM_ADJCREEP_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"糊しろ作成調整値"*/"MCT_COM_ADJCREEP_IT");
			// The raw value is divided by 100 and shown with two decimals, so 125 becomes "1.25".
			valueLabel1.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.GUTTER_SHIFT)/100.0f).ToString("0.00");

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the secondary transfer voltage for the front and back sides, enables editing and
		/// hides lineLabel.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdj2TransV() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"２次転写電圧"*/"MCT_COM_SECTRANSVL_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"２次転写電圧　表"*/"MCT_COM_SECTRANSVLFRT_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE1_TRANSFER).ToString();

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"２次転写電圧　裏"*/"MCT_COM_SECTRANSVLBCK_IT");
			valueLabel2.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE2_TRANSFER).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			itemLabel2.Visible		 = true;
			valueLabel2.Visible		 = true;
			this.editButton.Enabled	 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the lead bias level and value for each side. It leaves editButton unchanged.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjTpBias() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID("MCT_COM_LEADBIAS_TX");

			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"リードバイアス　表　調整＿レベル"*/"MCT_COM_ADJSTVFRTHSLLT_IT");
			valueLabel1.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE1_TOP_BIAS_LEVEL).ToString();

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"リードバイアス　表　調整＿値"*/"MCT_COM_ADJSTVFRTHSVLT_IT");
			valueLabel2.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE1_TOP_BIAS_VALUE).ToString();

			itemLabel3.Text = comm.GetMessageFromMessage_ID(/*"リードバイアス　裏　調整＿レベル"*/"MCT_COM_ADJISTVBCKHSLLT_IT");
			valueLabel3.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE2_TOP_BIAS_LEVEL).ToString();

			itemLabel4.Text = comm.GetMessageFromMessage_ID(/*"リードバイアス　裏　調整＿値"*/"MCT_COM_ADJISTVBCKHSVLT_IT");
			valueLabel4.Text =
				createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.SIDE2_TOP_BIAS_VALUE).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			itemLabel2.Visible		 = true;
			valueLabel2.Visible		 = true;
			itemLabel3.Visible		 = true;
			valueLabel3.Visible		 = true;
			itemLabel4.Visible		 = true;
			valueLabel4.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Fills the transfer bias rows according to the device name reported by CommonFunctions.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjTransBias() {
			var comm = new CommonFunctions();
			string deviceName = comm.getDeviceName();

			groupBox1.Text = comm.GetMessageFromMessage_ID(/*"転写バイアス"*/"MCT_COM_ANTISTATICB_TX");
			// These two device names get separate front and back rows, taken from TRANSFER_BIAS
			// and TRANSFER_BIAS_SIDE2.
			if (deviceName == "iPC10K" || deviceName == "iPC10010") {
				itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"２次転写電圧　表"*/"MCT_COM_SECTRANSVLFRT_IT");
				valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.TRANSFER_BIAS).ToString();
				itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"２次転写電圧　裏"*/"MCT_COM_SECTRANSVLBCK_IT");
				valueLabel2.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.TRANSFER_BIAS_SIDE2).ToString();

				groupBox1.Visible		 = true;
				itemLabel1.Visible		 = true;
				valueLabel1.Visible		 = true;
				itemLabel2.Visible		 = true;
				valueLabel2.Visible		 = true;
			} else if (deviceName == "iPC800" || deviceName == "iPC910" || deviceName == "iPV10K") {
				itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"転写バイアス"*/"MCT_COM_ANTISTATICB_TX");
				valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.TRANSFER_BIAS).ToString();

				groupBox1.Visible		 = true;
				itemLabel1.Visible		 = true;
				valueLabel1.Visible		 = true;
			}

			this.editButton.Enabled	 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the single ITB cleaning bias value and leaves editButton unchanged.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjItbClnBias() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"INT B CLN BIAS(調整)"*/"MCT_COM_ADJITBICL_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"調整　ＩＴＢ－ＩＣ－ＣＬＮ　バイアス"*/"MCT_COM_ADJITBICL_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.ITB_CLEANING_BIAS).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the toner quantity reduction mode as on or off rather than as a number.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjTonnerQty() {
			var comm = new CommonFunctions();

			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"トナー提供量(低減モード)"*/"MCT_COM_TNRAMOUNTREDMD_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"トナー提供量(低減モード)"*/"MCT_COM_TNRAMRDMD_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TONNER_QUANTITY).ToString();

			// The test runs on the formatted text. Only exactly zero shows OFF, and any other
			// value, including a negative one, shows ON.
			if ("0" == valueLabel1.Text) {
				valueLabel1.Text = comm.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
			} else {
				valueLabel1.Text = comm.GetMessageFromMessage_ID("MCT_COM_ON_TX");
			}

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the primary transfer voltage for each of the Y, M, C and K rows. It leaves
		/// editButton unchanged.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdj1TransV() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"１次転写電圧"*/"MCT_COM_ADJPRITVOL_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"Y 1TransferV"*/"MCT_COM_YELLOWLT_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TRANSFER_Y).ToString();

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"M 1TransferV"*/"MCT_COM_MAGENTALT_IT");
			valueLabel2.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TRANSFER_M).ToString();

			itemLabel3.Text = comm.GetMessageFromMessage_ID(/*"C 1TransferV"*/"MCT_COM_CYANLT_IT");
			valueLabel3.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TRANSFER_C).ToString();

			itemLabel4.Text = comm.GetMessageFromMessage_ID(/*"K 1TransferV"*/"MCT_COM_BLACKLT_IT");
			valueLabel4.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TRANSFER_K).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			itemLabel2.Visible		 = true;
			valueLabel2.Visible		 = true;
			itemLabel3.Visible		 = true;
			valueLabel3.Visible		 = true;
			itemLabel4.Visible		 = true;
			valueLabel4.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the paper curl loop amount, scaled by 10 and shown with one decimal, so 35 becomes
		/// "3.5". It enables editing.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjLoop() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"用紙カールループ量調整"*/"MCT_COM_ADJPAPERCURV_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"用紙カールループ量調整"*/"MCT_COM_ADJPAPERCURV_IT");
			valueLabel1.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.LOOP)/10.0f).ToString("F1");

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
			this.editButton.Enabled	 = true;
		}

		/// <summary>
		/// Shows the registration speed, scaled the same way as the loop amount. It leaves
		/// editButton unchanged.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjRegistSpeed() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"用紙レジスト速調整"*/"MCT_COM_ADJPAPERRLSPD_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"用紙レジスト速調整"*/"MCT_COM_ADJPAPERRLSPD_IT");
			valueLabel1.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.REGIST_SPEED)/10.0f).ToString("F1");

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the image-side scratch prevention setting as ON or OFF.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjReviseScrape() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"画像面スクラッチ防止"*/"MCT_COM_CRCIMGFSCRTCH_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"画像面スクラッチ防止"*/"MCT_COM_CRCIMGFSCRTCH_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.REVISE_SCRAPE).ToString();

			// Like the toner quantity check, the test runs on the formatted text, so only 0 maps
			// to OFF.
			if ("0" == valueLabel1.Text) {
				valueLabel1.Text = comm.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
			} else {
				valueLabel1.Text = comm.GetMessageFromMessage_ID("MCT_COM_ON_TX");
			}

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the raw fixing pressure value unscaled, enables editing and hides lineLabel.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjFixPressure() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"定着圧調整"*/"MCT_COM_ADJFIXPRS_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"定着圧調整"*/"MCT_COM_ADJFIXPRS_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.FIX_PRESSURE).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
			this.editButton.Enabled	 = true;
		}

		/// <summary>
		/// Shows the raw fixing speed value unscaled, enables editing and hides lineLabel.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjFixSpeed() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"定着速調整"*/"MCT_COM_ADJFIXSPD_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"定着速調整"*/"MCT_COM_ADJFIXSPD_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.FIX_SPEED).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
			this.editButton.Enabled	 = true;
		}

		/// <summary>
		/// Shows the lead-edge and tail-end blank adjustments.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjBlnk() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"余白位置調整"*/"MCT_COM_ADJLEADTAILM_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"画像先端余白調整"*/"MCT_COM_LEADEDGE_IT");
			// Both blank values are divided by 10 and shown with one decimal, so 15 becomes "1.5".
			// This method does not enable the edit button.
			valueLabel1.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TOP_BLANK)/10.0f).ToString("F1");

			itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"画像後端余白調整"*/"MCT_COM_TAILEND_IT");
			valueLabel2.Text = (createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.BOTTOM_BLANK)/10.0f).ToString("F1");

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			itemLabel2.Visible		 = true;
			valueLabel2.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the raw transfer belt speed value and leaves editButton unchanged.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjTransBeltSpeed() {
			var comm = new CommonFunctions();
			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"転写ベルト速調整"*/"MCT_COM_SECBELTSPD_TX");
			itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"転写ベルト速調整"*/"MCT_COM_SECBELTSPD_IT");
			valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
				ADJ_PARAM.TRANSER_BELT_SPEED).ToString();

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the auto side registration setting, where 0 maps to OFF and any other value maps
		/// to ON.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjSideRegistAuto() {
			var comm = new CommonFunctions();

			groupBox1.Text	= comm.GetMessageFromMessage_ID(/*"自動調整左端書き出し量"*/"MCT_COM_ATADJLREDGEAL_TX");
			itemLabel1.Text	= comm.GetMessageFromMessage_ID(/*"自動調整左端書き出し量"*/"MCT_COM_ATADJLREDGEAL_IT");

			if (0 == createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE_REGIST_AUTO)) {
				valueLabel1.Text = comm.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
			} else {
				valueLabel1.Text = comm.GetMessageFromMessage_ID("MCT_COM_ON_TX");
			}

			groupBox1.Visible		 = true;
			itemLabel1.Visible		 = true;
			valueLabel1.Visible		 = true;
			this.lineLabel.Visible   = false;
		}

		/// <summary>
		/// Shows the fan adjustment. Which rows appear depends on the device name.
		/// </summary>
		private void
		SetMediaAdjParamGroupBoxAdjPckUpAir() {
			var comm = new CommonFunctions();
			// These two device names show both the side fan value (PICKUP_AIR) and the overhead
			// fan value (PICKUP_AIR_SEPARATE). The listed single-fan names, which here also
			// include iPC270, show only the side fan row.
			if(comm.getDeviceName().Equals("iPC10K") || comm.getDeviceName().Equals("iPC10010")) {
				groupBox1.Text = comm.GetMessageFromMessage_ID(/*"ファン強弱調整"*/"MCT_COM_ADJFANLV_TX");
				itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"サイドファン調整"*/"MCT_COM_ADJSIDEFAN_IT");
				valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.PICKUP_AIR).ToString();

				itemLabel2.Text = comm.GetMessageFromMessage_ID(/*"オーバヘッドファン調整"*/"MCT_COM_ADJOVHFAN_IT");
				valueLabel2.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.PICKUP_AIR_SEPARATE).ToString();

				groupBox1.Visible		 = true;
				itemLabel1.Visible		 = true;
				valueLabel1.Visible		 = true;
				itemLabel2.Visible		 = true;
				valueLabel2.Visible		 = true;
			} else if(comm.getDeviceName().Equals("iPC800") || comm.getDeviceName().Equals("iPC910")
				|| comm.getDeviceName().Equals("iPV10K") || comm.getDeviceName().Equals("iPC270")) {
				groupBox1.Text = comm.GetMessageFromMessage_ID(/*"ファン強弱調整"*/"MCT_COM_ADJFANLV_TX");
				itemLabel1.Text = comm.GetMessageFromMessage_ID(/*"サイドファン調整"*/"MCT_COM_ADJSIDEFAN_IT");
				valueLabel1.Text = createMedia.Param.GetParam(MediaParamConst.
					ADJ_PARAM.PICKUP_AIR).ToString();
				groupBox1.Visible		 = true;
				itemLabel1.Visible		 = true;
				valueLabel1.Visible		 = true;
			}

			// The edit button is enabled even when the device name matches neither list and no
			// rows were made visible.
			this.editButton.Enabled	 = true;
			this.lineLabel.Visible   = false;
		}
	}
}
