/*
 * Validates the entries of a media registration form and turns each problem into localized text
 * looked up by message ID through CommonFunctions. checkRequiredSetting runs the name, weight and
 * size checks and joins every non-empty result, so an empty string means the entries passed. The
 * weight range depends on the name of the connected device. The custom-size path reads the unit
 * from a label, scales the entered text to whole tenths of a millimetre or hundredths of an inch,
 * checks it against device limits and, on success, stores it in the MediaWidth/Length fields. The
 * form also handles its buttons, size selection, unit radio buttons, localized captions and
 * decimal separators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MediaConcierge
{
    public partial class CreateNewMediaForm : Form
    {

        /// <summary>
        /// Shows errorMessage in an error box and then sets the form's DialogResult back to None,
        /// so a modal form stays open after the message instead of closing with a result.
        /// </summary>
        public void ShowErrorMsgBox(string errorMessage)
        {
            CommonFunctions cf = new CommonFunctions();
            //メッセージ出力
            msg1 = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
            // The box is kept in the msg1 field. Its first constructor argument is the same OK
            // text the form's OK button uses, and the other three are passed as null.
            msg1.Show(errorMessage, cf.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// 未入力APチェック
        /// </summary>
        /// <returns></returns>
        public string checkRequiredSetting()
        {
            // Results from all three checks are collected so the user sees every problem at once.
            // Each non-empty result gets a trailing "\n". Example: a blank name with a valid
            // weight and size returns only the two name messages followed by one "\n".
            string msg = "";
            string nameMsg = null;
            nameMsg = checkName(NameTextBox);
            if (nameMsg != "")
            {
                msg = msg + nameMsg + "\n";
            }

            string weightMsg = null;
            weightMsg = checkWeight(WeightTextBox);
            if (weightMsg != "")
            {
                msg = msg + weightMsg + "\n";
            }

            string sizeMsg = null;
            // SelectedIndex -1 means nothing is selected, so an empty string is passed, which
            // makes checkSize report a missing size. SelectedItem is read only in the other
            // branch, where it is not null.
            if (SizeComboBox.SelectedIndex == -1)
            {
                sizeMsg = checkSize("", WidthTextBox, LengthTextBox);
            }
            else
            {
                sizeMsg = checkSize(SizeComboBox.SelectedItem.ToString(), WidthTextBox, LengthTextBox);
            }

            if (sizeMsg != "")
            {
                msg = msg + sizeMsg + "\n";
            }

            return msg;
        }

        /// <summary>
        /// 原紙名設定チェック
        /// </summary>
        /// <param name="name">原紙名</param>
        /// <returns>エラーメッセージ</returns>
        private string checkName(string name)
        {
            //エラーメッセージ
            string msg = "";


            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            CommonFunctions cf = new CommonFunctions();

            // The whole name check sits in a try. Any failure, such as loading a catalog or a null
            // name reaching Equals, adds the invalid-name message instead of throwing out of the
            // validation.
            try
            {
                // Both catalogs are loaded before any check, so they are fetched even when the
                // duplicate search below is skipped.
                MediaListViewModel mdlvm = new MediaListViewModel();
                //タイプ2
                MediaCatalog type2MediaCatalog = mdlvm.getInstanceMediaCatalogType2();
                //タイプ1
                MediaCatalog type1MediaCatalog = mdlvm.getInstanceMediaCatalogType1();

                //必須項目の入力チェック
                if (name.Equals(""))
                {
                    // A blank name adds the two-part missing-name message, but checking continues,
                    // so the length and duplicate checks still run on the empty string.
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_NOMEDIANAME01_MS");
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_NOMEDIANAME02_MS");
                }

                //2014.7.25 User Story2891対応 BEGIN
                //2014.7.25 メディア名文字数チェック追加
                if (Selnevel.PelneNex.Protocol.Cpca.Data.CodeSet.CodeSetToEncoding(cf.GetCPCACodeSet()).GetByteCount(name) > 100)
                {
                    // The limit is 100 bytes in the encoding of the CPCA code set, not 100
                    // characters. A name made of characters that take several bytes each reaches
                    // the limit with fewer than 100 characters.
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMELENGTH_MS");
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMELENGTHDETAIL_MS");
                }
                //2014.7.25 User Story2891対応 END

                if (this.formOpenStatus == 1 || this.formOpenStatus == 4)
                {
                    // For formOpenStatus 1 or 4 only the blank and length messages are returned
                    // and the duplicate search is skipped. For any other status the name must not
                    // match an existing media name.
                    return msg;
                }
                // 登録済みの原紙名のとき
                bool is_duplication = false;
                // Names are compared with String.Equals, an exact and case-sensitive match, and
                // the loop stops at the first hit.
                foreach (Media m in type2MediaCatalog.getMediaList())
                {
                    if (name.Equals(m.Name))
                    {
                        is_duplication = true;
                        break;
                    }
                }
                //タイプ1も追加2014.09.09
                bool is_duplication1 = false;
                // The type 1 catalog is searched on its own. A name found in both catalogs gets
                // the already-exists message appended twice, once per catalog.
                foreach (Media m in type1MediaCatalog.getMediaList())
                {
                    if (name.Equals(m.Name))
                    {
                        is_duplication1 = true;
                        break;
                    }
                }

                if (is_duplication)
                {
                    System.Console.WriteLine("Duplication: " + is_duplication.ToString());
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMEEXIST01_MS");
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMEEXIST02_MS");
                }
                //タイプ1も追加2014.09.09
                if (is_duplication1)
                {
                    System.Console.WriteLine("Duplication: " + is_duplication1.ToString());
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMEEXIST01_MS");
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMEEXIST02_MS");
                }
            }
            catch (Exception)
            {
                // The message is appended to whatever was collected before the failure, so the
                // result can hold earlier name messages followed by the invalid-input text.
                msg = msg + cf.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX") + cf.GetMessageFromMessage_ID("MCT_ERR_INVALIDINPUT_MS");
            }
            return msg;
        }


        /// <summary>
        /// 坪量設定チェック
        /// BUG3304対応 2015/11/30 BEGIN
        /// </summary>
        /// <param name="weight">坪量</param>
        /// <returns>エラーメッセージ</returns>
        private string checkWeight(string weight)
        {
            // The allowed weight in g/m2 is chosen by device name: 60-350 for iPC10K, 60-400 for
            // iPC10010, 52-350 for iPC800, iPC910 and iPC270, and 52-400 for iPV10K. Any other
            // device leaves the message empty, so every weight passes.
            CommonFunctions cf = new CommonFunctions();

            //エラーメッセージ
            string msg = "";

            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            string device = cf.getDeviceName();
            if (device == "iPC10K")
            {
                try
                {
                    // Convert.ToUInt16 throws for an empty string, for text that is not a whole
                    // number such as "80.5", and for values below 0 or above 65535, and each of
                    // these goes to the catch. Example: "400" on iPC10K is above 350 and gives the
                    // over-range message ending in "60-350g/m2".
                    if (Convert.ToUInt16(weight) < 60 || 350 < Convert.ToUInt16(weight))
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_OVERWEIGHT01_MS", 60, 350);
                    }
                }
                catch (Exception)
                {
                    // The catch separates a blank field from unreadable text. "" gives the
                    // missing-weight message, while "abc" or "-5" gives the invalid-weight message
                    // with the same range as the over-range case.
                    if (weight.Equals(""))
                    {
                        msg = MakeNoMediaWeightMessage();
                    }
                    else
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_INVALIDWEIGHT01_MS", 60, 350);
                    }
                }
            }
            else if (device == "iPC10010")
            {
                try
                {
                    // Same parse-and-catch pattern with the 60-400 range. Like the iPC10K branch,
                    // it writes nothing to the system log on failure.
                    if (Convert.ToUInt16(weight) < 60 || 400 < Convert.ToUInt16(weight))
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_OVERWEIGHT01_MS", 60, 400);
                    }
                }
                catch (Exception)
                {
                    if (weight.Equals(""))
                    {
                        msg = MakeNoMediaWeightMessage();
                    }
                    else
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_INVALIDWEIGHT01_MS", 60, 400);
                    }
                }
            }
            else if (device.Equals("iPC800") ||
                     device.Equals("iPC910") ||
                     device.Equals("iPC270"))
            {
                try
                {
                    if (Convert.ToUInt16(weight) < 52 || 350 < Convert.ToUInt16(weight))
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_OVERWEIGHT01_MS", 52, 350);
                    }
                }
                catch (Exception err)
                {
                    // For these devices the parse exception text goes to the system log before the
                    // message is chosen.
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewMediaForm:" + err.Message);
                    if (weight.Equals(""))
                    {
                        msg = MakeNoMediaWeightMessage();
                    }
                    else
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_INVALIDWEIGHT01_MS", 52, 350);
                    }
                }
            }
            else if (device.Equals("iPV10K"))
            {
                try
                {
                    if (Convert.ToUInt16(weight) < 52 || 400 < Convert.ToUInt16(weight))
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_OVERWEIGHT01_MS", 52, 400);
                    }
                }
                catch (Exception err)
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewMediaForm:" + err.Message);
                    if (weight.Equals(""))
                    {
                        msg = MakeNoMediaWeightMessage();
                    }
                    else
                    {
                        msg = this.MakeWeightErrorMessage("MCT_ERR_INVALIDWEIGHT01_MS", 52, 400);
                    }
                }
            }
            else
            {
                Console.WriteLine("MediaLibrarianがサポートしていないデバイスが接続されています。");
                // An unsupported device name is written to both the console and the system log,
                // and msg stays empty.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewMediaForm: connect with unsupported device(" + device + ")");
            }
            // Every branch assigns msg rather than appending to it, so at most one weight message
            // is returned.
            return msg;
        }
        /// <summary>
        /// 坪量設定 エラーメッセージ 作成処理
        /// BUG3049対応 2015/11/9 BEGIN
        /// </summary>
        /// <param name="keyMessage">エラーメッセージのkeyMessage</param>
        /// <param name="minWeight">坪量下限</param>
        /// <param name="maxWeight">坪量上限</param>
        /// <returns></returns>
        private string MakeWeightErrorMessage(string keyMessage, int minWeight, int maxWeight)
        {
            // Builds three lines joined with Environment.NewLine: the text for keyMessage, the
            // shared OVERWEIGHT04 text, and the range. Example: keyMessage
            // "MCT_ERR_OVERWEIGHT01_MS" with 52 and 400 ends with the line "52-400g/m2".
            CommonFunctions cf = new CommonFunctions();
            string weightMessage = "";
            weightMessage += cf.GetMessageFromMessage_ID(keyMessage);
            weightMessage += System.Environment.NewLine; //改行
            weightMessage += cf.GetMessageFromMessage_ID("MCT_ERR_OVERWEIGHT04_MS");
            weightMessage += System.Environment.NewLine; //改行
            weightMessage += minWeight.ToString() + "-" + maxWeight.ToString() + "g/m2";
            return weightMessage;
        }
        /// <summary>
        /// 坪量設定 エラーメッセージ 作成処理
        /// </summary>
        /// <returns></returns>
        private string MakeNoMediaWeightMessage()
        {
            CommonFunctions cf = new CommonFunctions();
            string weightMessage = "";
            // Builds a two-line message for a blank weight, joined with Environment.NewLine, while
            // checkRequiredSetting separates the checks with "\n".
            weightMessage += cf.GetMessageFromMessage_ID("MCT_ERR_NOMEDIAWEIGHT01_MS");
            weightMessage += System.Environment.NewLine; //改行
            weightMessage += cf.GetMessageFromMessage_ID("MCT_ERR_NOMEDIAWEIGHT02_MS");
            return weightMessage;
        }
        /// <summary>
        /// BUG3049対応 2015/11/9 END
        /// </summary>
        /// <param name="size"></param>
        /// <param name="width"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string checkSize(string size, string width, string length)
        {
            // Runs two independent checks. An empty size adds the no-size-selected messages, and
            // only a size equal to the localized irregular-size text goes on to the width and
            // length check. Any other selected size returns with no message, whatever the width
            // and length boxes hold.
            CommonFunctions cf = new CommonFunctions();
            string msg = "";
            if (size.Equals(""))
            {
                //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
                //メディアの種類に依存するので、session information ID(入力業務)は使わない
                msg += cf.GetMessageFromMessage_ID("MCT_ERR_PAPERSIZENOTSELECTED01_MS"); //用紙サイズを選択してください。\n不定型の場合は「不定型」を選択してください。
                msg += cf.GetMessageFromMessage_ID("MCT_ERR_PAPERSIZENOTSELECTED02_MS"); //（不定型を選択した場合には、横幅・縦幅の入力が必須です。）
            }

            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            if (size.Equals(cf.GetMessageFromMessage_ID("MCT_COM_IRRGSIZE_TX")))
            {
                // The irregular size is recognised by the text returned for MCT_COM_IRRGSIZE_TX,
                // so the combo box must hold that same localized text for the custom check to run.
                string checkResult = "";
                checkResult = checkCustumSizeRange2(width, length);
                if (checkResult != "")
                {
                    msg += checkResult;
                }
            }

            return msg;
        }

        /// <summary>
        /// 現在mm単位で入力しているかの確認処理
        /// </summary>
        /// <returns></returns>
        private bool isUnitMm()
        {
            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            //Save済みのメディアの編集時に、MediaLibrarian内では固定でInch設定している為、 BEGIN
            CommonFunctions cf = new CommonFunctions();
            // The unit is read from the height unit label, not from the radio buttons: mm applies
            // when the label text contains the localized mm text. initContName sets this label
            // from the saved inch/mm setting, and the validation, conversion and radio-button
            // handlers all depend on it.
            if (this.paperHeightUnitLabel.Text.Contains(cf.GetMessageFromMessage_ID("MCT_COM_MM_TX")))
            {
                return true;
            }
            return false;
            //Save済みのメディアの編集時に、MediaLibrarian内では固定でInch設定している為、 END

        }

        /// <summary>
        /// 横幅エラーメッセージ指定
        /// </summary>
        /// <returns></returns>
        private string makeErrorMessageWidth()
        {
            string msg = "";

            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            CommonFunctions cf = new CommonFunctions();
            // Returns only the single CUSTOMPAPER08 text used when the width is out of range.
            msg += cf.GetMessageFromMessage_ID("MCT_ERR_CUSTOMPAPER08_MS");
            return msg;
        }

        /// <summary>
        /// 縦幅エラーメッセージ指定
        /// </summary>
        /// <returns></returns>
        private string makeErrorMessageLength()
        {
            string msg = "";

            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            CommonFunctions cf = new CommonFunctions();

            // Returns only the single CUSTOMPAPER07 text used when the length is out of range.
            msg += cf.GetMessageFromMessage_ID("MCT_ERR_CUSTOMPAPER07_MS");

            return msg;
        }


        /// <summary>
        /// 不定型用紙判定処理
        /// </summary>
        /// <param name="width"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string checkCustumSizeRange2(string width, string length)
        {
            // Returns an empty string when the custom size is within the device limits and one
            // message otherwise. On success it also stores the size in the MediaWidth/Length
            // fields, so running the validation updates those fields.
            string msg = "";

            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない

            CommonFunctions cf = new CommonFunctions();

            try
            {
                int mediaType = 0;
                CommonFunctions.CUSTUM_SIZE_ERR result = CommonFunctions.CUSTUM_SIZE_ERR.UNKNOWN;

                //必須チェック
                if (width.Equals("") || length.Equals(""))
                {
                    // Width and length are both required. If either is blank, the method returns
                    // at once with only the CUSTOMPAPER01 text and skips the range check.
                    msg += cf.GetMessageFromMessage_ID("MCT_ERR_CUSTOMPAPER01_MS");
                    return msg;
                }

                //mm単位でデバイスに渡すため、入力値を小数点以下第１位でroundしてデバイスに渡す。
                short inputWidth;
                short inputLength;
                // The blank check above uses the width and length parameters, but the numbers are
                // parsed from widthTextBox and lengthTextBox. Millimetres are scaled by 10 to
                // tenths of a millimetre with mediaType 0, and inches by 100 to hundredths of an
                // inch with mediaType 1. Example: "210.5" mm becomes 2105 and "8.5" inch becomes
                // 850. Convert.ToInt16 rounds the float to the nearest whole number, so "210.46"
                // mm also becomes 2105.
                if (isUnitMm())
                {
                    inputWidth = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.widthTextBox.Text)) * 10);
                    inputLength = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.lengthTextBox.Text)) * 10);
                    mediaType = 0;
                }
                else
                {
                    inputWidth = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.widthTextBox.Text)) * 100);
                    inputLength = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.lengthTextBox.Text)) * 100);
                    mediaType = 1;
                }


                // Receives the scaled values and the unit flag, and returns an enum naming which
                // dimension, if any, is out of range.
                result = cf.checkCustumSizeAllLimit(inputWidth, inputLength, mediaType);

                switch (result)
                {
                    case CommonFunctions.CUSTUM_SIZE_ERR.OK:
                        if (isUnitMm())
                        {
                            //表示は変更せずに入力値のまま

                            MediaWidthMm = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.widthTextBox.Text)) * 10);
                            // On success the text is parsed again rather than reusing inputWidth
                            // and inputLength. In mm mode the inch fields are zeroed, so only the
                            // mm fields hold the size.
                            MediaLengthMm = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.lengthTextBox.Text)) * 10);
                            MediaWidthInch = 0;
                            MediaLengthInch = 0;

                        }
                        else
                        {
                            // In inch mode both units are stored: the hundredths of an inch as
                            // entered, and the mm fields from convertInchToMm, cast to short.
                            MediaWidthInch = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.widthTextBox.Text)) * 100);
                            MediaLengthInch = System.Convert.ToInt16(float.Parse(ConvertDecimalSeparator(this.lengthTextBox.Text)) * 100);

                            CommonFunctions lcf = new CommonFunctions();
                            MediaWidthMm = (short)lcf.convertInchToMm(MediaWidthInch);
                            MediaLengthMm = (short)lcf.convertInchToMm(MediaLengthInch);
                        }
                        break;

                    case CommonFunctions.CUSTUM_SIZE_ERR.OUTOFRANGE_WIDTH:
                        msg += this.makeErrorMessageWidth();
                        break;

                    case CommonFunctions.CUSTUM_SIZE_ERR.OUTOFRANGE_LENGTH:
                        msg += this.makeErrorMessageLength();
                        break;

                    case CommonFunctions.CUSTUM_SIZE_ERR.UNKNOWN:
                    // UNKNOWN and any result not listed above share the generic CUSTOMPAPER04
                    // text.
                    default:
                        msg += cf.GetMessageFromMessage_ID("MCT_ERR_CUSTOMPAPER04_MS");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unreadable text such as "abc", and scaled values beyond the Int16 range such as
                // "4000" mm giving 40000, end here with the same generic text as UNKNOWN, and the
                // exception text is logged.
                msg += cf.GetMessageFromMessage_ID("MCT_ERR_CUSTOMPAPER04_MS");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewMediaForm:" + ex.Message);
            }

            return msg;
        }

        /// <summary>
        /// OKボタンクリック処理
        /// </summary>
        /// <remarks>メディアの登録を実行</remarks>
        private void ok_button_Click(object sender, EventArgs e)
        {
            // The OK button only delegates to registMedia.
            this.registMedia();
        }

        public void cancel()
        {
            // The Cancel and Close buttons both route here, so closing the form happens in one
            // place.
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリック処理
        /// </summary>
        private void cancel_button_Click(object sender, EventArgs e)
        {
            cancel();
        }

        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Closeボタンクリック処理
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            cancel();
        }

        /// <summary>
        /// Sizeのコンボボックスの値が変更されたとき（2011/11/08 不定型対応）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            CommonFunctions cf = new CommonFunctions();

            // SelectedItem can be null, for example when the selection is removed. The early
            // return skips every step below, including the envelope flap check.
            if (this.SizeComboBox.SelectedItem == null)
            {
                return;
            }

            // Choosing the irregular size enables the custom width and length controls and picks
            // the unit radio button from the saved setting, where true means mm.
            if (this.SizeComboBox.SelectedItem.Equals(cf.GetMessageFromMessage_ID("MCT_COM_IRRGSIZE_TX")))
            {
                CustomSizeControlsEnabled = true;

                //mm/inch単位の設定値を取得。
                Setting sf = new Setting();
                if (sf.getInchMmSetting())
                {
                    // Checked is set only when it differs, so MmButton_CheckedChanged and
                    // InchButton_CheckedChanged run only for a real change of button state.
                    if (!this.mmRadioButton.Checked)
                    {
                        this.mmRadioButton.Checked = true;
                    }
                }
                else
                {
                    if (!this.inchRadioButton.Checked)
                    {
                        this.inchRadioButton.Checked = true;
                    }
                }
            }

            else
            {
                // Leaving the irregular size clears the entered width and length before the
                // controls are disabled, so choosing the irregular size again starts from empty
                // boxes.
                widthTextBox.Text = "";
                lengthTextBox.Text = "";

                CustomSizeControlsEnabled = false;
            }

            // フラップ可・不可チェック
            checkEnvelopFlap();
        }


        /// <summary>
        /// 言語設定切り替え対応2014.09.12
        /// </summary>
        private void initContName()
        {
            //2014.08.14 Linux対応 このファイル上で出力する文字はgettextで保存されたものを使う
            //メディアの種類に依存するので、session information ID(入力業務)は使わない
            CommonFunctions cf = new CommonFunctions();
            //Tab Control Name
            if (this.formOpenStatus == 3)
            {
                // Status 3 gets the MDCONCPD title and every other status gets MDCONCNE. Most
                // controls below receive both the localized Text and, in Tag, the message ID it
                // came from.
                this.Text = cf.GetMessageFromMessage_ID("MCT_COM_MDCONCPD_WT"); //メディア情報登録
                this.Tag = "MCT_COM_MDCONCPD_WT"; // スクリーンショット登録用
            }
            else
            {
                this.Text = cf.GetMessageFromMessage_ID("MCT_COM_MDCONCNE_WT"); //メディア情報参照
                this.Tag = "MCT_COM_MDCONCNE_WT"; // スクリーンショット登録用
            }
            this.paperNameLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ASTNAME_IT");  //原紙名：
            this.paperNameLabel.Tag = "MCT_COM_ASTNAME_IT"; // スクリーンショット登録用
            this.paperTypeLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_TYPE_IT");  //タイプ：
            this.paperTypeLabel.Tag = "MCT_COM_TYPE_IT"; // スクリーンショット登録用
            this.paperWeightLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ASTBASISWT_IT");  //坪量：
            this.paperWeightLabel.Tag = "MCT_COM_ASTBASISWT_IT"; // スクリーンショット登録用
            this.paperSizeLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ASTSIZE_IT");  //原紙サイズ：
            this.paperSizeLabel.Tag = "MCT_COM_ASTSIZE_IT"; // スクリーンショット登録用
            this.paperLengthLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_LENGTHY_IT");;  //縦幅：
            this.paperLengthLabel.Tag = "MCT_COM_LENGTHY_IT"; // スクリーンショット登録用
            this.paperWidthLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_WIDTHX_IT");  //横幅：
            this.paperWidthLabel.Tag = "MCT_COM_WIDTHX_IT"; // スクリーンショット登録用
            this.paperFinishLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ASTFINISH_IT"); //アストB：
            this.paperFinishLabel.Tag = "MCT_COM_ASTFINISH_IT"; // スクリーンショット登録用
            this.paperFavoriteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"); ;  //頻用ポケット：
            this.paperFavoriteLabel.Tag = "MCT_COM_FAVORITE_IT"; // スクリーンショット登録用

            this.requiredDescriptionLabel.Text = cf.GetMessageFromMessage_ID("MCT_INF_NWPAREG_MS");  //(*)印は入力必須項目です。
            this.requiredDescriptionLabel.Tag = "MCT_INF_NWPAREG_MS"; // スクリーンショット登録用
            this.okButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_OK_KT");  //OK
            this.okButton.Tag = "MCT_COM_OK_KT"; // スクリーンショット登録用
            this.closeButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");  //閉じる
            this.closeButton.Tag = "MCT_COM_CLOSE_KT"; // スクリーンショット登録用
            this.cancelButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT"); ;  //キャンセル
            this.cancelButton.Tag = "MCT_COM_CANCEL_KT"; // スクリーンショット登録用
            this.editButton.Text = cf.GetMessageFromMessage_ID("MCT_PALIST_EDIT_KT"); //編集
            this.editButton.Tag = "MCT_PALIST_EDIT_KT"; // スクリーンショット登録用
            this.favoriteEditButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_RGSTEDIT_KT");  //登録編集
            this.favoriteEditButton.Tag = "MCT_COM_RGSTEDIT_KT"; // スクリーンショット登録用
            Setting set = new Setting();
            // The unit and range labels follow the saved inch/mm setting. Because isUnitMm reads
            // paperHeightUnitLabel, this step also sets the unit that validation and the
            // radio-button handlers start from. GetDeviceRange gets the dimension key and a flag
            // that is true for mm.
            if (!set.getInchMmSetting())
            {
                this.paperHeightUnitLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_INCH_TX");  //インチ
                this.paperHeightUnitLabel.Tag = "MCT_COM_INCH_TX"; // スクリーンショット登録用
                this.paperHeightUnitRangeLabel.Text = GetDeviceRange("MCT_COM_LENGTHY_IT", false);  //0.78～14.00
                this.paperHeightUnitRangeLabel.Tag = "MCT_COM_VALIDRNG_TX"; // スクリーンショット登録用
                this.paperWidthUnitLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_INCH_TX");  //インチ
                this.paperWidthUnitLabel.Tag = "MCT_COM_INCH_TX"; // スクリーンショット登録用
                this.paperWidthUnitRangeLabel.Text = GetDeviceRange("MCT_COM_WIDTHX_IT", false);  //0.78～14.00
                this.paperWidthUnitRangeLabel.Tag = "MCT_COM_VALIDRNG_TX"; // スクリーンショット登録用
            }
            else
            {
                this.paperHeightUnitLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_MM_TX");  //ミリ
                this.paperHeightUnitLabel.Tag = "MCT_COM_MM_TX"; // スクリーンショット登録用
                this.paperHeightUnitRangeLabel.Text = GetDeviceRange("MCT_COM_LENGTHY_IT", true);  //20.0～355.0
                this.paperHeightUnitRangeLabel.Tag = "MCT_COM_VALIDRNG_TX"; // スクリーンショット登録用

                this.paperWidthUnitLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_MM_TX");  //ミリ
                this.paperWidthUnitLabel.Tag = "MCT_COM_MM_TX"; // スクリーンショット登録用
                this.paperWidthUnitRangeLabel.Text = GetDeviceRange("MCT_COM_WIDTHX_IT", true);  //20.0～355.0
                this.paperWidthUnitRangeLabel.Tag = "MCT_COM_VALIDRNG_TX"; // スクリーンショット登録用
            }
            this.groupBox1.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSETTING_DM");  //表示設定
            // Unlike the other controls, groupBox1 gets a List<string> of message IDs as its Tag
            // instead of a single ID string.
            this.groupBox1.Tag = new List<string> { "MCT_COM_DISPSETTING_DM", "MCT_COM_ADJGLOSFB_TX", "MCT_COM_PAPGROSS_TX", "MCT_COM_SECTRANSVL_TX", "MCT_COM_LEADBIAS_TX", "MCT_COM_COCRTENDTNR_TX", "MCT_COM_ANTISTATICB_TX", "MCT_COM_ADJITBICL_TX", "MCT_COM_TNRAMOUNTREDMD_TX", "MCT_COM_ADJPRITVOL_TX", 
            "MCT_COM_PPRCONVBF_TX", "MCT_COM_PPRCONVFFA_TX", "MCT_COM_PPRCONVSFA_TX", "MCT_COM_PPRCONVIOA_TX", "MCT_COM_PPRCONVBA_TX", "MCT_COM_ADJIMGT_TX", "MCT_COM_ADJLEADTAILM_TX", "MCT_COM_SECBELTSPD_TX", "MCT_COM_ADJFANLV_TX", "MCT_COM_CONVTWOSP_TX", 
            "MCT_COM_CURLCRRLV_TX", "MCT_COM_ADJCREEP_TX", "MCT_COM_ADJSFLDPOSI_TX", "MCT_COM_ADJSDSTSET_TX", "MCT_COM_ADJHOLEPP_TX", "MCT_COM_ADJFANLV_TX", "MCT_COM_ADJPAPERCURV_TX", "MCT_COM_ADJPAPERRLSPD_TX", "MCT_COM_CRCIMGFSCRTCH_TX", "MCT_COM_ADJFIXSPD_TX", 
            "MCT_COM_ADJFIXPRS_TX", "MCT_COM_ATADJLREDGEAL_TX", "MCT_COM_ADJFANFPCON_TX"};
            this.itemLabel1.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET1_DM");  //クリアリングモードスピード
            this.itemLabel1.Tag = "MCT_COM_DISPSET1_DM"; // スクリーンショット登録用
            this.valueLabel1.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL1_DM");  //標準
            this.valueLabel1.Tag = "MCT_COM_DISPVAL1_DM"; // スクリーンショット登録用
            this.itemLabel2.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET2_DM");  //クリーニングビットベルト LEDパルスタイミング調整モード
            this.itemLabel2.Tag = "MCT_COM_DISPSET2_DM"; // スクリーンショット登録用
            this.valueLabel2.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL2_DM");  //標準
            this.valueLabel2.Tag = "MCT_COM_DISPVAL2_DM"; // スクリーンショット登録用
            this.itemLabel3.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET3_DM");  //クリーニングベルトコントロールモード
            this.itemLabel3.Tag = "MCT_COM_DISPSET3_DM"; // スクリーンショット登録用
            this.valueLabel3.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL3_DM");  //PICオートM it 1
            this.valueLabel3.Tag = "MCT_COM_DISPVAL3_DM"; // スクリーンショット登録用
            this.itemLabel4.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET4_DM");  //静電性AC調整
            this.itemLabel4.Tag = "MCT_COM_DISPSET4_DM"; // スクリーンショット登録用
            this.valueLabel4.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL4_DM");  //Normal
            this.valueLabel4.Tag = "MCT_COM_DISPVAL4_DM"; // スクリーンショット登録用
            this.itemLabel5.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET5_DM");  //ITB-ICLパルス幅調整
            this.itemLabel5.Tag = "MCT_COM_DISPSET5_DM"; // スクリーンショット登録用
            this.valueLabel5.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL5_DM");  //標準
            this.valueLabel5.Tag = "MCT_COM_DISPVAL5_DM"; // スクリーンショット登録用
            this.itemLabel6.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET6_DM");  //TNR Amount red mode調整
            this.itemLabel6.Tag = "MCT_COM_DISPSET6_DM"; // スクリーンショット登録用
            this.valueLabel6.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL6_DM");  //通常調整
            this.valueLabel6.Tag = "MCT_COM_DISPVAL6_DM"; // スクリーンショット登録用
            this.itemLabel7.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET7_DM");  //通紙Vol
            this.itemLabel7.Tag = "MCT_COM_DISPSET7_DM"; // スクリーンショット登録用
            this.valueLabel7.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL7_DM");  //通常調整
            this.valueLabel7.Tag = "MCT_COM_DISPVAL7_DM"; // スクリーンショット登録用
            this.itemLabel8.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPSET8_DM");  //光沢度
            this.itemLabel8.Tag = "MCT_COM_DISPSET8_DM"; // スクリーンショット登録用
            this.valueLabel8.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPVAL8_DM");  //マット面
            this.valueLabel8.Tag = "MCT_COM_DISPVAL8_DM"; // スクリーンショット登録用
            this.adjLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_SETAJT_IT");  //調整値：
            this.adjLabel.Tag = "MCT_COM_SETAJT_IT"; // スクリーンショット登録用
            this.displayGrouplabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_DISPGRP_IT");  //表示グループ：
            this.displayGrouplabel.Tag = "MCT_COM_DISPGRP_IT"; // スクリーンショット登録用
            this.paperColorLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_COLOR_IT");  //色：
            this.paperColorLabel.Tag = "MCT_COM_COLOR_IT"; // スクリーンショット登録用
            this.uramenCheckBox.Text = cf.GetMessageFromMessage_ID("MCT_COM_2NDSIDE_CB");  //2nd面可
            this.uramenCheckBox.Tag = "MCT_COM_2NDSIDE_CB"; // スクリーンショット登録用
            this.preprintCheckBox.Text = cf.GetMessageFromMessage_ID("MCT_COM_PREPRNTPPR_CB");  //プレ印刷用紙可
            this.preprintCheckBox.Tag = "MCT_COM_PREPRNTPPR_CB"; // スクリーンショット登録用
            // preprintHelp gets an empty Tag and no text.
            this.preprintHelp.Tag = "";
            this.sukimeLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAFIBERDRC_IT");  //原紙の目方向：
            this.sukimeLabel.Tag = "MCT_COM_PAFIBERDRC_IT"; // スクリーンショット登録用
            this.envelopLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ENVFLAP_IT");  //封筒フラップ：
            this.envelopLabel.Tag = "MCT_COM_ENVFLAP_IT"; // スクリーンショット登録用
            this.mmRadioButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_SWMM_KT");  //mm
            this.mmRadioButton.Tag = "MCT_COM_SWMM_KT"; // スクリーンショット登録用
            this.inchRadioButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_SWINCH_KT");  //Inch
            this.inchRadioButton.Tag = "MCT_COM_SWINCH_KT"; // スクリーンショット登録用
            this.paperWeightUnitLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_GPERM2_TX");  //g/m2
            this.paperWeightUnitLabel.Tag = "MCT_COM_GPERM2_TX"; // スクリーンショット登録用
        }
        /// <summary>
        /// 調整値表示は未対応なのでInvisibleに
        /// </summary>
        private void InitAdjValueStatusGroup()
        {
            // Hides the adjustment-value group with all eight item/value label pairs and disables
            // the edit button, so that part of the form cannot be used.
            this.groupBox1.Visible = false;
            this.itemLabel1.Visible = false;
            this.valueLabel1.Visible = false;
            this.itemLabel2.Visible = false;
            this.valueLabel2.Visible = false;
            this.itemLabel3.Visible = false;
            this.valueLabel3.Visible = false;
            this.itemLabel4.Visible = false;
            this.valueLabel4.Visible = false;
            this.itemLabel5.Visible = false;
            this.valueLabel5.Visible = false;
            this.itemLabel6.Visible = false;
            this.valueLabel6.Visible = false;
            this.valueLabel7.Visible = false;
            this.itemLabel7.Visible = false;
            this.valueLabel8.Visible = false;
            this.itemLabel8.Visible = false;
            this.editButton.Enabled = false;
        }
        /// <summary>
        /// CheckedChanged fires on both checking and unchecking. The handler therefore compares
        /// against the unit shown on the label and calls SetMmInchSetting(1) only when the label
        /// does not already show mm.
        /// </summary>
        private void MmButton_CheckedChanged(object sender, EventArgs e)
        {
            if (isUnitMm())
            {
                return;
            }
            //ここに来るときはINCHにいて安全側に動く

            this.SetMmInchSetting(1);
        }
        /// <summary>
        /// Mirror of MmButton_CheckedChanged: it calls SetMmInchSetting(2) only while the label
        /// still shows mm, so a switch already made is not repeated.
        /// </summary>
        private void InchButton_CheckedChanged(object sender, EventArgs e)
        {

            if (!isUnitMm())
            {
                return;
            }
            //ここに来るときはmmにいて安全側に動く
            this.SetMmInchSetting(2);
        }

        /// <summary>
        /// 入力画面に入力された値を単位mmに変換する。最大値最小値を超えていないかチェックする。
        /// </summary>
        private void SetInputtedMmSize()
        {
            // Converts the entered text to tenths of a millimetre and clamps it to the Min/Max Mm
            // limits. The inch fields are zeroed first so only the mm fields describe the size. A
            // blank box leaves its mm field unchanged.
            this.MediaWidthInch = 0;
            this.MediaLengthInch = 0;

            try
            {
                if (this.widthTextBox.Text != "")
                {
                    // Example: "400" becomes 4000, and with a MaxWidthMm of 3550 the stored width
                    // is 3550. An entry below MinWidthMm is raised to MinWidthMm. Using int lets
                    // values beyond the Int16 range be clamped instead of overflowing, and
                    // Convert.ToInt32 rounds to the nearest whole number.
                    int mmW = System.Convert.ToInt32(float.Parse(ConvertDecimalSeparator(this.widthTextBox.Text)) * 10);
                    if (this.MaxWidthMm < mmW)
                    {
                        this.MediaWidthMm = MaxWidthMm;

                    }
                    else
                        if (mmW < this.MinWidthMm)
                        {
                            this.MediaWidthMm = MinWidthMm;

                        }
                        else
                        {
                            this.MediaWidthMm = System.Convert.ToInt16(mmW);
                        }
                }
                if (this.lengthTextBox.Text != "")
                {
                    // The length goes through the same scale-and-clamp steps against MinLengthMm
                    // and MaxLengthMm.
                    int mmL = System.Convert.ToInt32(float.Parse(ConvertDecimalSeparator(this.lengthTextBox.Text)) * 10);
                    if (this.MaxLengthMm < mmL)
                    {
                        this.MediaLengthMm = MaxLengthMm;

                    }
                    else
                        if (mmL < this.MinLengthMm)
                        {
                            this.MediaLengthMm = MinLengthMm;

                        }
                        else
                        {
                            this.MediaLengthMm = System.Convert.ToInt16(mmL);
                        }
                }

            }
            catch (Exception err)
            {
                //お客様が作ったstringを数値変換が出来ないとき
                if (this.widthTextBox.Text != "")
                {
                    // A parse failure in either box clears both non-empty boxes. A width already
                    // stored before the length failed stays in MediaWidthMm.
                    this.widthTextBox.Text = "";
                }
                if (this.lengthTextBox.Text != "")
                {
                    this.lengthTextBox.Text = "";
                }
                Console.WriteLine(err);
            }

        }

        /// <summary>
        /// 入力画面に入力された値を単位inchに変換する。最大値最小値を超えていないかチェックする。
        /// </summary>
        private void SetInputtedInchSize()
        {
            // Inch counterpart of SetInputtedMmSize. Values are scaled by 100 to hundredths of an
            // inch, the mm fields are zeroed, and the Min/Max Inch limits apply. Example: "8.5"
            // becomes 850 and is stored as is when within the limits.
            this.MediaWidthMm = 0;
            this.MediaLengthMm = 0;

            try
            {
                if (this.widthTextBox.Text != "")
                {
                    // mmW holds hundredths of an inch here. As in the mm method, the int value is
                    // compared before any narrowing to Int16.
                    int mmW = System.Convert.ToInt32(float.Parse(ConvertDecimalSeparator(this.widthTextBox.Text)) * 100);
                    if (this.MaxWidthInch < mmW)
                    {
                        this.MediaWidthInch = MaxWidthInch;

                    }
                    else
                        if (mmW < this.MinWidthInch)
                        {
                            this.MediaWidthInch = MinWidthInch;

                        }
                        else
                        {
                            this.MediaWidthInch = System.Convert.ToInt16(mmW);
                        }
                }
                if (this.lengthTextBox.Text != "")
                {
                    int mmL = System.Convert.ToInt32(float.Parse(ConvertDecimalSeparator(this.lengthTextBox.Text)) * 100);
                    if (this.MaxLengthInch < mmL)
                    {
                        this.MediaLengthInch = MaxLengthInch;

                    }
                    else
                        if (mmL < this.MinLengthInch)
                        {
                            this.MediaLengthInch = MinLengthInch;

                        }
                        else
                        {
                            this.MediaLengthInch = System.Convert.ToInt16(mmL);
                        }
                }
            }
            catch (Exception err)
            {
                //お客様が作ったstringを数値変換が出来ないとき
                if (this.widthTextBox.Text != "")
                {
                    // As in the mm method, any parse failure clears both non-empty boxes, and a
                    // width stored before the failure remains.
                    this.widthTextBox.Text = "";
                }
                if (this.lengthTextBox.Text != "")
                {
                    this.lengthTextBox.Text = "";
                }
                Console.WriteLine(err);
            }
        }

        /// <summary>
        /// 小数点変換
        /// </summary>
        /// <param name="convertText"></param>
        /// <returns></returns>
        private string ConvertDecimalSeparator(string convertText)
        {
            string returnString;

            // Lets "," and "." both work as the decimal point by rewriting the text to the current
            // culture's separator before float.Parse. Example: under a culture using ".", "12,5"
            // becomes "12.5"; under one using ",", "12.5" becomes "12,5". Every occurrence of the
            // other mark is replaced, not just the first.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals("."))
            {
                returnString = convertText.Replace(",", "."); // 引数の文字列内のコンマをドットに置換
            }
            else
            {
                returnString = convertText.Replace(".", ","); // 引数の文字列内のドットをコンマに置換
            }

            return returnString;
        }
    }
}
