/*
 * Filters, searches and sorts a media list held in a DataTable, builds that table's columns and
 * rows from the media catalog, and configures the DataGridView that shows it, including favorite
 * icons and a search history combo box. Filtering, searching and sorting each work on a copy of
 * the input table and import the surviving rows into an empty clone with the same schema, so the
 * caller's table is left as it was. CreateDataGridViewDisplayOrder fills filter slots and calls
 * mediaFilterSearchSort, which chains filter, search and sort through MediaListViewModel and binds
 * the result to the grid. The grid carries an icon column inserted at index 0, so grid column
 * indexes are one higher than table column indexes. Column creation and row creation both depend
 * on the device's supported-option table, and the row values must line up with the columns by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Holds no fields; every method creates the helper objects it needs, so calls do not share
    /// state through this class.
    /// </summary>
    public class MediaListDataTableManagement
    {
        /// <summary>
        /// Narrows the table column by column: filterData[i] applies to column i for i below
        /// filterDataMax, null entries skip a column, and the conditions of different columns are
        /// combined with AND. String columns take a comma-separated list of terms, and Object
        /// columns take a number for an exact match or a range text split on '&lt;', '&gt;' or ':'.
        /// Any non-null entry aimed at a column that is neither String nor Object makes the method
        /// return an empty table.
        /// </summary>
        public DataTable mediaListFilter(DataTable dataTable, object[] filterData, int filterDataMax)
        {
            // Rows are read from the copy, while the clone has the schema but no rows and becomes
            // the result that matching rows are imported into.
            DataTable filteredDataTable = dataTable.Copy();
            DataTable FilteredMediaList = dataTable.Clone();
            DataRow[] filteredRows = null;

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaFilter LINQ前");
            // The working set starts as every row and is narrowed once for each active filter
            // entry.
            filteredRows = filteredDataTable.AsEnumerable().Select(row => row).ToArray();
            // filterDataMax must not exceed filterData.Length or the column count, because both
            // are indexed with icount.
            for (int icount = 0; icount < filterDataMax; icount++)
            {
                if (filterData[icount] != null)
                {
                    //string型の時はフィルタリングの設定文字列をカンマで区切られているかの判定をしたうえで
                    //カンマで区切られている時は設定文字列を一つずつ取り出したものでフィルタリングする
                    //カンマで区切られていない場合は一文字列として取り出す
                    if (filteredDataTable.Columns[icount].DataType == System.Type.GetType("System.String"))
                    {
                        //フィルタリングデータが空で無い時のみ
                        if (filterData[icount].ToString() != "")
                        {
                            //Array型に変換
                            char[] spChar = { ',' };
                            // A term list such as "A4,B5" becomes ["A4","B5"], and a row passes
                            // this column if any one of the terms matches it.
                            String[] splitData = filterData[icount].ToString().Split(spChar);
                            // ToArray runs the query at once, so the lambda reads icount while it
                            // still holds this column's index and not a later value of the loop.
                            filteredRows = filteredRows.AsEnumerable().Where(row => checkOrFilterFromOneField(row, splitData, filteredDataTable, icount)).ToArray(); ;
                        }
                    }
                    //Object型の時の処理
                    else if (filteredDataTable.Columns[icount].DataType == System.Type.GetType("System.Object"))
                    {
                        //範囲指定の文字列の場合
                        if (filterData[icount].GetType() == System.Type.GetType("System.String"))
                        {
                            // An empty text adds no condition for this column.
                            if (filterData[icount].ToString() != "")
                            {
                                //文字列を分割するパラメータ
                                char spChar;
                                // The separators are checked in the order '<', '>', ':', so a text
                                // that contains more than one of them is split on the first one
                                // found in that order.
                                if (filterData[icount].ToString().IndexOf("<") >= 0)
                                {
                                    spChar = '<';
                                }
                                else if (filterData[icount].ToString().IndexOf(">") >= 0)
                                {
                                    spChar = '>';
                                }
                                else if (filterData[icount].ToString().IndexOf(":") >= 0)
                                {
                                    spChar = ':';
                                }
                                else
                                {
                                    // A range text with none of the three separators yields an
                                    // empty result table and skips every remaining filter.
                                    return FilteredMediaList;
                                }

                                //Array型に変換
                                char[] splitChar = { spChar };
                                // Only elements 0 and 1 are used after the split; element 0 is the
                                // lower bound and element 1 the upper bound, and an empty element
                                // leaves that side open.
                                String[] splitData = filterData[icount].ToString().Split(splitChar);
                                // With '>' the larger value comes first, so the two parts are
                                // swapped: "20>10" becomes lower 10, upper 20, the same as
                                // "10<20".
                                if (spChar == '>')
                                {
                                    String str = splitData[1];
                                    splitData[1] = splitData[0];
                                    splitData[0] = str;
                                }
                                //セル値がフィルターの開始値以上のものを検索
                                if (splitData[0] != "")
                                {
                                    // Keeps rows whose cell, converted to Int32, is at least the
                                    // lower bound; with "1:" this keeps rows whose value is 1 or
                                    // more.
                                    filteredRows = filteredRows.AsEnumerable().Select(row => new { row, columnID = Convert.ToInt32(row.Field<object>(filteredDataTable.Columns[icount].ColumnName)) }).Where(a => a.columnID >= Convert.ToInt32(splitData[0])).Select(a => a.row).ToArray();
                                }
                                //セル値がフィルターの終了値以下のものを検索
                                if (splitData[1] != "")
                                {
                                    // Keeps rows whose cell, converted to Int32, is at most the
                                    // upper bound, so "10<20" keeps the values 10 through 20.
                                    filteredRows = filteredRows.AsEnumerable().Select(row => new { row, columnID = Convert.ToInt32(row.Field<object>(filteredDataTable.Columns[icount].ColumnName)) }).Where(a => a.columnID <= Convert.ToInt32(splitData[1])).Select(a => a.row).ToArray();
                                }
                            }
                        }
                        else
                        {
                            //数値の場合は一致するものを検索
                            filteredRows = filteredRows.AsEnumerable().Select(row => new { row, columnID = Convert.ToInt32(row.Field<object>(filteredDataTable.Columns[icount].ColumnName)) }).Where(a => a.columnID == Convert.ToInt32(filterData[icount])).Select(a => a.row).ToArray();
                        }
                    }
                    //string,object型以外の場合は返答する対象が無い。
                    else
                    {
                        // A non-null filter on a column of any other type, such as the Int32 ID
                        // columns, produces an empty table.
                        return FilteredMediaList;
                    }
                }
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaFilter LINQ後");
            // ImportRow copies each surviving row of the working copy into the clone, which
            // preserves the filtered order.
            foreach (var dr in filteredRows)
            {
                FilteredMediaList.ImportRow(dr);
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaFilter End");
            return FilteredMediaList;
        }

        /// <summary>
        /// Splits the search text on spaces and keeps a row only if every word is found in at least
        /// one of the first searchDataMax columns. Words are ANDed with each other and columns are
        /// ORed within each word.
        /// </summary>
        public DataTable mediaListSearch(DataTable dataTable, string filterData, int searchDataMax)
        {
            DataTable searchedDataTable = dataTable.Copy();
            DataTable SearchedMediaList = dataTable.Clone();
            DataRow[] searchedRows = null;

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaSearch LINQ前");
            searchedRows = searchedDataTable.AsEnumerable().Select(row => row).ToArray();

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaSearch LINQ後");

            //検索文字を空白で分割する
            char spChar = ' ';
            // Double spaces produce empty words; an empty word is contained in any string, so it
            // passes any row that has a non-null String cell in range.
            String[] searchSplitData = filterData.ToString().Split(spChar);

            //検索文字列の分だけフィルタリングを行う
            for (int i = 0; i < searchSplitData.Length; i++)
            {
                // Copying the word into a local gives each query its own captured value, and
                // ToArray evaluates the query within this iteration.
                String searchstring = searchSplitData[i];
                // Each word narrows the rows left by the previous word, so "A4 matte" keeps only
                // rows that contain both words somewhere.
                searchedRows = searchedRows.AsEnumerable().Where(row => checkOrFilterFromAllField(row, searchstring, searchedDataTable, searchDataMax)).ToArray();
            }

            foreach (var dr in searchedRows)
            {
                SearchedMediaList.ImportRow(dr);
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaSearch END");
            return SearchedMediaList;
        }

        /// <summary>
        /// Tests one row against the comma-separated terms for column icount and returns true on
        /// the first matching term (OR). The test depends on the column: exact match for the size
        /// column, bit test for the favorite column, substring for the others.
        /// </summary>
        private bool checkOrFilterFromOneField(DataRow row, String[] splitData, DataTable dataTable, int icount)
        {
            CommonFunctions commonFunc = new CommonFunctions();

            //フィルタリングの設定文字列分だけORフィルタリングを行う
            foreach (String splitString in splitData)
            {
                // For the column literally named "サイズ" the term must equal the whole cell,
                // ignoring case, so "A4" does not match "A4R".
                if (dataTable.Columns[icount].ColumnName == "サイズ" && row.Field<string>(dataTable.Columns[icount].ColumnName).ToUpper().Equals(splitString.ToUpper()))
                {
                    return true;
                }

                // For the favorite column each term is a FAVORITE_GROUP name, parsed
                // case-insensitively; Enum.Parse throws for a name that is not defined.
                if (dataTable.Columns[icount].ColumnName == commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"))
                {
                    UInt32 rowData = Convert.ToUInt32(row.Field<string>(dataTable.Columns[icount].ColumnName));
                    UInt32 splitData2 = (UInt32)(FAVORITE_GROUP)Enum.Parse(typeof(FAVORITE_GROUP), splitString, true);
                    // The cell holds a number that is ANDed with the group's value, so the row
                    // matches when the two share any set bit.
                    if ((rowData & splitData2) != 0)
                    {
                        return true;
                    }
                }
                else if (dataTable.Columns[icount].ColumnName != "サイズ" && row.Field<string>(dataTable.Columns[icount].ColumnName).ToUpper().Contains(splitString.ToUpper()))
                {
                    // Other String columns match when the cell contains the term, ignoring case. A
                    // favorite-column term that fails the bit test does not reach this substring
                    // test.
                    return true;
                }
            }

            // No term matched this column, so the row is dropped by the filter.
            return false;
        }

        /// <summary>
        /// Returns true when searchstring occurs in any of the first searchDataMax columns of the
        /// row, skipping the two ID columns. String cells are compared ignoring case, while Object
        /// cells are compared by their text, case-sensitive.
        /// </summary>
        private bool checkOrFilterFromAllField(DataRow row, String searchstring, DataTable dataTable, int searchDataMax)
        {
            //文字列の場合とObject型の場合とチェックし検索対象の文字列があるかを調べる
            for (int i = 0; i < searchDataMax; i++)
            {
                // LOCAL_ID and ORIGINAL_ID are excluded, so a search word never matches a row only
                // through its internal IDs.
                if (dataTable.Columns[i].ColumnName != "LOCAL_ID" && dataTable.Columns[i].ColumnName != "ORIGINAL_ID")
                {
                    if (dataTable.Columns[i].DataType == System.Type.GetType("System.String"))
                    {
                        //string型の場合はそのまま検索する。
                        String checkstring = row.Field<string>(dataTable.Columns[i].ColumnName);

                        //nullで無い場合は検索する
                        if (checkstring != null)
                        {

                            // Both sides are upper-cased, so "a4" finds "A4".
                            if (checkstring.ToUpper().Contains(searchstring.ToUpper()))
                            {
                                return true;
                            }
                        }
                    }
                    else if (dataTable.Columns[i].DataType == System.Type.GetType("System.Object"))
                    {
                        //Oject型の場合はデータ+0.0もしくはデータ+0.00で検索する。
                        //データは0.0または0.00になっているために調整が必要
                        object checkobject = row.Field<object>(dataTable.Columns[i].ColumnName);

                        //object型の中には値がnullの場合があるので、nullでない場合のみ検索を行う。
                        if (checkobject != null)
                        {

                            CommonFunctions commonFunc = new CommonFunctions();

                            //幅と高さの場合には値を調整する
                            if (dataTable.Columns[i].ColumnName == commonFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX") || dataTable.Columns[i].ColumnName == commonFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX"))
                            {
                                //小数点がない時にだけ加工する。小数点がある時には何もしない
                                if (checkobject.ToString().Contains(".") != true)
                                {
                                    // A whole-number width or height gets a decimal suffix so that
                                    // its text matches the one- or two-decimal form the grid
                                    // shows; with ".0", a stored 210 is searched as "210.0".
                                    Setting setting = new Setting();

                                    if (setting.getInchMmSetting())
                                    {
                                        // Adding a string to the object gives a string, so
                                        // checkobject is text from here on.
                                        checkobject += ".0";
                                    }
                                    else
                                    {
                                        checkobject += ".00";
                                    }
                                }
                            }

                            // This is a plain Contains without upper-casing, unlike the
                            // String-column branch.
                            if (checkobject.ToString().Contains(searchstring))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a sorted copy of the table by sortColumn, where orderby 1 sorts ascending and 2
        /// descending, matching the numeric values of SortOrder used for the header glyph. The
        /// favorite column is sorted as a number, and String and Object columns are sorted by their
        /// own values.
        /// </summary>
        public DataTable mediaListSort(DataTable dataTable, string sortColumn, int orderby)
        {
            // An empty column name returns the input table itself rather than a copy.
            if (sortColumn == "")
            {
                return dataTable;
            }

            // Sorting the favorite column rewrites cell values, so the work is done on a copy to
            // keep the caller's table as it was.
            DataTable SourceMediaList = dataTable.Copy();
            DataTable SortedMediaList = dataTable.Clone();
            DataRow[] sortedRows = null;

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaSort LINQ前");

            CommonFunctions commonFunc = new CommonFunctions();
            uint SortFavIconResult = 0u;
            // A large placeholder value that temporarily replaces "0" favorite cells during an
            // ascending sort.
            uint SortFavIconBlank = 268435456u;

            if (orderby == 1)
            {
                if (dataTable.Columns[sortColumn].ColumnName == commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"))
                {
                    // Rows whose favorite value is "0" are rewritten to the placeholder so they
                    // sort after every grouped row; the trailing ToList forces the lazy Select to
                    // run, which performs the assignment.
                    SourceMediaList.AsEnumerable().Where(r => r.Field<string>(commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")) == SortFavIconResult.ToString()).ToList().Select(r => r[commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")] = SortFavIconBlank.ToString()).ToList();

                    // Convert.ToInt32 gives numeric order, so "10" sorts after "9", which would
                    // not happen with a text comparison.
                    sortedRows = SourceMediaList.AsEnumerable().Select(row => new { row, columnID = Convert.ToInt32(row.Field<object>(sortColumn)) }).OrderBy(a => a.columnID).Select(a => a.row).ToArray();

                    // The placeholder is turned back into "0" before the rows are imported, so the
                    // result still carries the original values.
                    SourceMediaList.AsEnumerable().Where(r => r.Field<string>(commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")) == SortFavIconBlank.ToString()).ToList().Select(r => r[commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")] = SortFavIconResult.ToString()).ToList();
                }
                else if (dataTable.Columns[sortColumn].DataType == System.Type.GetType("System.String"))
                {
                    sortedRows = SourceMediaList.AsEnumerable().Select(row => new { row, columnID = row.Field<string>(sortColumn) }).OrderBy(a => a.columnID).Select(a => a.row).ToArray();
                }
                else if (dataTable.Columns[sortColumn].DataType == System.Type.GetType("System.Object"))
                {
                    sortedRows = SourceMediaList.AsEnumerable().Select(row => new { row, columnID = row.Field<object>(sortColumn) }).OrderBy(a => a.columnID).Select(a => a.row).ToArray();
                }
            }
            else if (orderby == 2)
            {
                if (dataTable.Columns[sortColumn].ColumnName == commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"))
                {
                    // In descending order "0" already sorts last, so only the step that turns
                    // placeholder values back into "0" runs before sorting.
                    SourceMediaList.AsEnumerable().Where(r => r.Field<string>(commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")) == SortFavIconBlank.ToString()).ToList().Select(r => r[commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")] = SortFavIconResult.ToString()).ToList();

                    sortedRows = SourceMediaList.AsEnumerable().Select(row => new { row, columnID = Convert.ToInt32(row.Field<object>(sortColumn)) }).OrderByDescending(a => a.columnID).Select(a => a.row).ToArray();
                }
                else if (dataTable.Columns[sortColumn].DataType == System.Type.GetType("System.String"))
                {
                    sortedRows = SourceMediaList.AsEnumerable().Select(row => new { row, columnID = row.Field<string>(sortColumn) }).OrderByDescending(a => a.columnID).Select(a => a.row).ToArray();
                }
                else if (dataTable.Columns[sortColumn].DataType == System.Type.GetType("System.Object"))
                {
                    sortedRows = SourceMediaList.AsEnumerable().Select(row => new { row, columnID = row.Field<object>(sortColumn) }).OrderByDescending(a => a.columnID).Select(a => a.row).ToArray();
                }
            }
            else
            {
                // Any orderby other than 1 or 2 returns the empty clone, with no rows.
                return SortedMediaList;
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaSort LINQ後");
            // The sorted rows belong to SourceMediaList, and ImportRow copies their values in
            // sorted order into the result.
            foreach (var dr in sortedRows)
            {
                SortedMediaList.ImportRow(dr);
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListDataTableManagement:mediaSort End");
            return SortedMediaList;
        }

        /// <summary>
        /// Fills the caller's array with the table's column definitions, where positions 0–9 are
        /// fixed, the optional option columns follow and three columns come last. The caller must
        /// size the array for the columns that will be written, and returns the same array.
        /// </summary>
        public DataColumn[] CreateMediaListDataTableColumn(string engineName, DataColumn[] mediaListDataTableColumn)
        {
            CommonFunctions comFunc = new CommonFunctions();

            // The two Int32 ID columns come first, so in a table without the icon column they are
            // at indexes 0 and 1.
            mediaListDataTableColumn[0] = new DataColumn("LOCAL_ID", System.Type.GetType("System.Int32"));
            mediaListDataTableColumn[1] = new DataColumn("ORIGINAL_ID", System.Type.GetType("System.Int32"));
            mediaListDataTableColumn[2] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX"), System.Type.GetType("System.String"));
            mediaListDataTableColumn[3] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_BASISWT_TX"), System.Type.GetType("System.Object"));
            mediaListDataTableColumn[4] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_SIZE_TX"), System.Type.GetType("System.String"));
            mediaListDataTableColumn[5] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX"), System.Type.GetType("System.Object"));
            mediaListDataTableColumn[6] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX"), System.Type.GetType("System.Object"));
            mediaListDataTableColumn[7] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_FINISH_TX"), System.Type.GetType("System.String"));
            mediaListDataTableColumn[8] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_TYPE_TX"), System.Type.GetType("System.String"));
            mediaListDataTableColumn[9] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_COLOR_TX"), System.Type.GetType("System.String"));

            // Each option column is added only when the device's entry in Media.SupportedParamOpt
            // is non-zero, and i advances only then, so later columns shift left when an option is
            // missing.
            int i = 10;
            if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.SUKIME] != 0)
            {
                mediaListDataTableColumn[i] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_PAFIBERDRC_TX"), System.Type.GetType("System.String"));
                i++;
            }

            if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.URAMEN] != 0)
            {
                mediaListDataTableColumn[i] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_2NDSIDE_TX"), System.Type.GetType("System.String"));
                i++;
            }

            if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.FLAP] != 0)
            {
                mediaListDataTableColumn[i] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_FLAP_TX"), System.Type.GetType("System.String"));
                i++;
            }

            if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.PREPRINT] != 0)
            {
                mediaListDataTableColumn[i] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_PREPRNTPPR_TX"), System.Type.GetType("System.Object"));
                i++;
            }

            // These three always come after the options, so their positions depend on how many
            // options were added.
            mediaListDataTableColumn[i++] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_PAPERADJUST_TX"), System.Type.GetType("System.Object"));
            mediaListDataTableColumn[i++] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"), System.Type.GetType("System.String"));
            mediaListDataTableColumn[i++] = new DataColumn(comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX"), System.Type.GetType("System.Object"));

            return mediaListDataTableColumn;
        }

        /// <summary>
        /// Appends one row per media entry of the chosen catalog to mediaListDataTable. Values are
        /// added by position, so their order and the option checks must stay in step with
        /// CreateMediaListDataTableColumn.
        /// </summary>
        public void CreateMediaListDataTable(DataTable mediaListDataTable, string engineName, int mediaType)
        {
            MediaListViewModel mediaListVM = new MediaListViewModel();
            MediaCatalog mediaCatalogType;

            // Any media type other than TYPE1, TYPE2 or TYPE3 uses the TYPE2 catalog.
            switch (mediaType)
            {
                case (int)UI_MEDIA_TYPE.TYPE1:
                    mediaCatalogType = mediaListVM.getInstanceMediaCatalogType1();
                    break;
                case (int)UI_MEDIA_TYPE.TYPE2:
                    mediaCatalogType = mediaListVM.getInstanceMediaCatalogType2();
                    break;
                case (int)UI_MEDIA_TYPE.TYPE3:
                    mediaCatalogType = mediaListVM.getInstanceMediaCatalogType3();
                    break;
                default:
                    mediaCatalogType = mediaListVM.getInstanceMediaCatalogType2();
                    break;
            }

            CommonFunctions comFunc = new CommonFunctions();
            foreach (Media medialistRow in mediaCatalogType.getMediaList())
            {
                MediaSizeStringInfo mediaSizeStringInfo = new MediaSizeStringInfo();
                // Produces the size text for the size ID and direction; only its strSizeID goes
                // into the row.
                mediaSizeStringInfo = mediaListVM.convertMediaSizeIdToStringInfo(medialistRow.Size, medialistRow.Direction);

                // Rows.Add with an object array fills columns by index, so each Add below
                // corresponds to one column in order.
                List<object> mediaDataRowList = new List<object>();
                //LOCAL_ID
                mediaDataRowList.Add(medialistRow.LocalID);

                //OriginalID
                mediaDataRowList.Add(medialistRow.OriginalID);

                //Name
                mediaDataRowList.Add(medialistRow.Name);

                //Weight
                mediaDataRowList.Add(medialistRow.Weight);

                //Size
                mediaDataRowList.Add(mediaSizeStringInfo.strSizeID);

                //Width
                mediaDataRowList.Add(mediaListVM.convertMediaSizeMmInch(medialistRow.Width));

                //Length
                mediaDataRowList.Add(mediaListVM.convertMediaSizeMmInch(medialistRow.Length));

                //Surface
                mediaDataRowList.Add(mediaListVM.convertMediaSurfaceValueToString(medialistRow.Surface));

                //Shape
                mediaDataRowList.Add(mediaListVM.convertMediaShapeValueToString(medialistRow.Shape));

                //Color
                mediaDataRowList.Add(mediaListVM.convertMediaColorValueToString(medialistRow.Color));

                //Option
                if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.SUKIME] == (int)USE_FUNC.ON)
                {
                    // Option values are added under the same device checks as the option columns,
                    // compared here with USE_FUNC.ON; a missing value would shift every later
                    // value into the wrong column.
                    mediaDataRowList.Add(mediaListVM.convertMediaSukimeValueToString(medialistRow.Sukime));
                }
                if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.URAMEN] == (int)USE_FUNC.ON)
                {
                    mediaDataRowList.Add(mediaListVM.convertMediaUramenValueToString(medialistRow.Uramen));
                }
                if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.FLAP] == (int)USE_FUNC.ON)
                {
                    mediaDataRowList.Add(medialistRow.EnvelopFlapPositionString());
                }
                if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[comFunc.getDeviceName()], (int)SUPPORT_FUNC.PREPRINT] == (int)USE_FUNC.ON)
                {
                    mediaDataRowList.Add(mediaListVM.convertMediaPreprintValueToString(medialistRow.Opt4));
                }

                //Papearadjust
                mediaDataRowList.Add(mediaListVM.CheckAllAdjustParam(medialistRow));

                //Favorite
                mediaDataRowList.Add(medialistRow.Favorite);

                //Log
                mediaDataRowList.Add(medialistRow.UseHistoryCount);

                // Adds the row to the table and fails if a value cannot be stored in its column's
                // type.
                mediaListDataTable.Rows.Add(mediaDataRowList.ToArray());
            }
        }

        /// <summary>
        /// Counts the options that engineName's entry marks as USE_FUNC.ON across every
        /// SUPPORT_FUNC index and adds 13 for the columns listed below.
        /// </summary>
        public static int GetDataGridViewColumnSize(string engineName)
        {
            int optData = 0;
            // Loops up to END_OF_SUPPORT_FUNC, so every option index is checked, not just the four
            // that CreateMediaListDataTableColumn adds.
            for (int i = 0; i < (int)SUPPORT_FUNC.END_OF_SUPPORT_FUNC; i++)
            {
                if (Media.SupportedParamOpt[(int)EngineInfo.DeviceNameIdxTable[engineName], i] == (int)USE_FUNC.ON)
                {
                    optData++;
                }
            }

            //DataGridViewに表示するカラムの数
            // LOCAL_ID,              1
            // ORIGINAL_ID,           1
            // MCT_COM_FAVORITE_IT,   1
            // MCT_COM_LOG_TX,        1
            // MCT_COM_PAPERNAME_TX,  1
            // MCT_COM_BASISWT_TX,    1
            // MCT_COM_FINISH_TX,     1
            // MCT_COM_TYPE_TX,       1
            // MCT_COM_COLOR_TX,      1
            // MCT_COM_PAPERADJUST_TX 1 サイズ 1 縦 1 横 1 方向 1(hardware_spec optParam数)
            return 13 + optData;
        }

        /// <summary>
        /// Sets widths, hidden columns and frozen columns for the layout without the icon column,
        /// where indexes 0 and 1 are LOCAL_ID and ORIGINAL_ID.
        /// </summary>
        public void SetDataGridViewParamType1_3(DataGridView dataGridView)
        {
            CommonFunctions commonFunc = new CommonFunctions();

            //各カラムの幅を設定
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Width = 180;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_BASISWT_TX")].Width = 80;

            //見えないようにする。
            dataGridView.Columns[0].Visible = false;
            // Columns 0 and 1 are hidden by index, so this layout assumes no column has been
            // inserted in front of the ID columns.
            dataGridView.Columns[1].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_SIZE_TX")].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_ORIENT_TX")].Visible = false;

            //最初の3列をフリーズする。
            dataGridView.Columns[0].Frozen = true;
            dataGridView.Columns[1].Frozen = true;
            dataGridView.Columns[2].Frozen = true;
            // Turning off CausesValidation means the grid does not run validation when focus moves
            // away from it.
            dataGridView.CausesValidation = false;
        }

        /// <summary>
        /// Sets widths, hidden columns and frozen columns for the layout with the favorite icon
        /// column at index 0, which moves the ID columns to 1 and 2.
        /// </summary>
        public void SetDataGridViewParamType2(DataGridView dataGridView)
        {
            CommonFunctions commonFunc = new CommonFunctions();


            //各カラムの幅を設定
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Width = 180;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_BASISWT_TX")].Width = 80;
            // Looks up the icon column by the name that CreateDataGridVewFavoriteIconColumn gives
            // it, so that column must already exist.
            dataGridView.Columns["お気に入りアイコン"].Width = 30;

            //見えないようにする。(0列目はお気に入りアイコン、1,2列目がLOCAL_ID,ORIGINAL_ID)
            dataGridView.Columns[1].Visible = false;
            // Index 2 is ORIGINAL_ID once the icon column has been inserted at 0.
            dataGridView.Columns[2].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Visible = false;
            dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].Visible = false;

            //最初の4列をフリーズする。
            dataGridView.Columns[0].Frozen = true;
            dataGridView.Columns[1].Frozen = true;
            dataGridView.Columns[2].Frozen = true;
            // Freezing through index 3 keeps the icon column, the two hidden ID columns and the
            // name column in place during horizontal scrolling.
            dataGridView.Columns[3].Frozen = true;
            dataGridView.CausesValidation = false;
        }

        /// <summary>
        /// Formats the width and height cells with two decimals when mmInch is exactly "inch" and
        /// with one decimal for any other value.
        /// </summary>
        public void SetInchMmDecimalPoint(DataGridView dataGridView, string mmInch)
        {

            CommonFunctions commonFunc = new CommonFunctions();

            //inch指定の場合
            if (mmInch == "inch")
            {
                //幅
                dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].DefaultCellStyle.Format = "0.00";

                //縦
                dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].DefaultCellStyle.Format = "0.00";
            }
            //mm指定の場合
            else
            {
                //幅
                dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].DefaultCellStyle.Format = "0.0";

                //縦
                dataGridView.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].DefaultCellStyle.Format = "0.0";
            }

        }

        /// <summary>
        /// On first use, when both the grid and the table have no columns, adds each definition to
        /// the table and a bound text column to the grid. Otherwise it only clears the table's
        /// rows, leaving the columns already set up.
        /// </summary>
        public void AddDataColumnsToDataGridView(DataGridView dataGridView1,DataTable t,DataColumn[] mediaListDataTableColumn, DataGridViewTextBoxColumn[] dataGridViewTextBoxColumn)
        {
            if (dataGridView1.ColumnCount == 0 && t.Columns.Count == 0)
            {
                for (int i = 0; i < mediaListDataTableColumn.Length; i++)
                {
                    // The DataColumn objects are added to t itself, so they belong to this table
                    // after this call.
                    t.Columns.Add(mediaListDataTableColumn[i]);//mediaListDT取得
                }

                //DataGridViewTextBoxColumnを動的に生成する
                for (int j = 0; j < mediaListDataTableColumn.Length; j++)
                {
                    //インスタンス生成
                    dataGridViewTextBoxColumn[j] = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn[j].Name = mediaListDataTableColumn[j].ColumnName.ToString();
                    dataGridView1.Columns.Add(dataGridViewTextBoxColumn[j]);
                    // Column j can be indexed here because the grid had no columns before this
                    // loop; DataPropertyName binds each grid column to the table column of the
                    // same name.
                    dataGridView1.Columns[j].DataPropertyName = mediaListDataTableColumn[j].ColumnName.ToString();
                    dataGridView1.Columns[j].HeaderText = mediaListDataTableColumn[j].ColumnName.ToString();
                }
            }
            else
            {
                // On a later call the schema already exists, so only the rows are removed before
                // the table is refilled.
                t.Clear();
            }
        }

        /// <summary>
        /// Builds an image column named "お気に入りアイコン" and inserts it at grid index 0 unless column 0
        /// already has that name. This insertion is what shifts grid indexes one above table
        /// indexes. The grid must already have at least one column, because Columns[0] is read.
        /// </summary>
        public void CreateDataGridVewFavoriteIconColumn(DataGridView dataGridView1, DataGridViewImageColumn mediaListDataTableImageColumn)
        {
            mediaListDataTableImageColumn = new DataGridViewImageColumn();
            mediaListDataTableImageColumn.Name = "お気に入りアイコン";
            mediaListDataTableImageColumn.HeaderText = string.Empty;
            // With NullValue null, a cell set to null shows no image instead of the default
            // placeholder image.
            mediaListDataTableImageColumn.DefaultCellStyle.NullValue = null;
            mediaListDataTableImageColumn.ValuesAreIcons = true;
            // On a screen refresh the icon column is already first, so inserting it again is
            // skipped.
            if (dataGridView1.Columns[0].Name != "お気に入りアイコン")     //画面更新時は追加済み
            {
                dataGridView1.Columns.Insert(0, mediaListDataTableImageColumn);
            }
        }

        /// <summary>
        /// Runs the table through MediaListViewModel's filter, then search, then sort, binds the
        /// result to the grid and sets the sort arrow on the sorted column's header. The filter
        /// array's length is used both as the number of filter columns and as the number of columns
        /// searched.
        /// </summary>
        public void mediaFilterSearchSort(DataGridView dgv, DataTable t, object[] mediaListColFilterArray, string searchString, string sortColumnName, int sortOrder)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 MediaFilterSearchSort");

            // The pipeline runs through MediaListViewModel, not through this class's own methods.
            MediaListViewModel mediaListVM = new MediaListViewModel();
            CommonFunctions commonFunc = new CommonFunctions();

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 MediaFilterSearchSort:MediaListVM.mediaListSort前");

            //ソートを行う
            dgv.DataSource = mediaListVM.mediaListSort(mediaListVM.mediaListSearch(mediaListVM.mediaListFilter(t, mediaListColFilterArray, mediaListColFilterArray.Length), searchString, mediaListColFilterArray.Length), sortColumnName, sortOrder);

            //該当する項目に表示される▲、▼に有効性を持たせる
            if (sortColumnName != "" && sortColumnName != commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"))
            {
                // The column is found by header text through GetColumnIndex; Programmatic mode
                // lets the glyph be shown without the grid sorting on its own.
                dgv.Columns[GetColumnIndex(dgv, sortColumnName)].SortMode = DataGridViewColumnSortMode.Programmatic;
                // The casts work because SortOrder's Ascending and Descending are 1 and 2, the
                // same values used for sortOrder.
                dgv.Columns[GetColumnIndex(dgv, sortColumnName)].HeaderCell.SortGlyphDirection = (SortOrder)sortOrder;
            }
            else
            {
                // With no sort column or the favorite column, the arrow goes on column 0, which is
                // the icon column when it has been inserted.
                dgv.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgv.Columns[0].HeaderCell.SortGlyphDirection = (SortOrder)sortOrder;
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 MediaFilterSearchSort:MediaListVM.mediaListSort後");
        }

        //datagridViewで指定した文字列のカラムのインデックスを取得する
        private int GetColumnIndex(DataGridView dgv, string sortColumnName)
        {
            // A header that is not found returns 0, so the caller then changes column 0.
            int columnIndex = 0;
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                // Compares header text, not the column Name; AddDataColumnsToDataGridView sets
                // both to the same value for the table columns.
                if (dgv.Columns[i].HeaderText == sortColumnName)
                {
                    return i;
                }
            }

            return columnIndex;
        }

        /// <summary>
        /// For each grid row, reads the number in the favorite column and shows the matching
        /// group's icon in the icon column, or no image for OFF. Needs both the favorite column and
        /// the "お気に入りアイコン" column to exist.
        /// </summary>
        public void FavoriteIconSet(DataGridView dataGridView1)
        {
            MediaListViewModel mediaListVM = new MediaListViewModel();
            CommonFunctions comFunc = new CommonFunctions();
            FavoriteGroup favoriteGP = new FavoriteGroup();

            //表示行数分だけアイコン情報を確認し表示設定する
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // The favorite column's position is looked up by its message text, so it does not
                // depend on how many option columns exist.
                int index = dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index;
                //DataTable内のu32情報を確認して、DataGridViewの表示アイコンを変更する。
                switch (Convert.ToUInt32(dataGridView1.Rows[i].Cells[index].Value))
                {
                    // OFF clears the cell, which shows nothing because the icon column's NullValue
                    // is null.
                    case (int)FAVORITE_INFO.OFF:
                        dataGridView1["お気に入りアイコン", i].Value = null;
                        break;
                    case (int)FAVORITE_INFO.GR1:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR1)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR2:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR2)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR3:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR3)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR4:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR4)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR5:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR5)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR6:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR6)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR7:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR7)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR8:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR8)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR9:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR9)).ToBitmap();
                        break;
                    case (int)FAVORITE_INFO.GR10:
                        dataGridView1["お気に入りアイコン", i].Value = favoriteGP.favoriteIconResource(GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP.GR10)).ToBitmap();
                        break;
                    default:
                        // Any value outside the listed cases gets the generic favorite icon from
                        // the resources.
                        dataGridView1["お気に入りアイコン", i].Value = Properties.Resources.favorite.ToBitmap();
                        break;
                }
            }
        }

        /// <summary>
        /// Scans the favorite list for the first entry whose Id equals fgp and returns its icon, or
        /// FAVORITE_ICON.COM when none matches.
        /// </summary>
        public FAVORITE_ICON GetFavoriteIconFromFavoriteGroup(FAVORITE_GROUP fgp)
        {
            FAVORITE_ICON icon = FAVORITE_ICON.COM;

            //FavoriteGP
            FavoriteGroup favoriteGP = new FavoriteGroup();

            foreach (Favorite favorite in favoriteGP.getFavoriteList())
            {
                if (favorite.Id == fgp)
                {
                    icon = favorite.IconID;
                    break;
                }
            }

            return icon;
        }

        /// <summary>
        /// Rebuilds the favorite and log filter slots from filterString and then reruns filter,
        /// search and sort. The filter array is indexed by table column, so each grid index is
        /// reduced by one to step over the icon column at 0.
        /// </summary>
        public void CreateDataGridViewDisplayOrder(DataGridView dataGridView1, DataTable t, object[] mediaListColFilterArray, string filterString, string searchString, string sortString, int sortOrder)
        {
            //フィルタリングの初期化
            if (mediaListColFilterArray == null)
            {
                return;
            }

            // Without grid columns the column lookups below cannot succeed, so nothing is done.
            if (dataGridView1.ColumnCount == 0)
            {
                return;
            }
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            CommonFunctions comFunc = new CommonFunctions();
            // Both slots are cleared first, so a previous favorite or log choice does not remain
            // once a different choice is made.
            mediaListColFilterArray[dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index - 1] = null;
            mediaListColFilterArray[dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].Index - 1] = null;

            if (filterString == comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX"))
            {
                // Choosing the log entry sets "1:", which mediaListFilter treats as a range with
                // lower bound 1 and no upper bound, keeping rows whose use count is 1 or more.
                mediaListColFilterArray[dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].Index - 1] = "1:";
            }
            else
            {
                // "Show all" or an empty choice leaves the favorite slot null, so no favorite
                // filter is applied.
                if ((filterString == comFunc.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX")) || (filterString == ""))
                {
                    mediaListColFilterArray[dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index - 1] = null;
                }
                else
                {
                    // Any other choice is passed on as favorite group names that
                    // checkOrFilterFromOneField parses as FAVORITE_GROUP values.
                    mediaListColFilterArray[dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index - 1] = filterString;
                }
            }
            mediaFilterSearchSort(dataGridView1, t, mediaListColFilterArray, searchString, sortString, sortOrder);
        }

        /// <summary>
        /// Updates the search history combo box from its current text, keeping at most 10 entries,
        /// and writes the list to the history file in the branches that change it.
        /// searchHistoryData must have a slot for every item in the box.
        /// </summary>
        public void updateHistroryData(ComboBox historyCombobox, string[] searchHistoryData)
        {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            //カウント用
            int i = 0;

            //コンボボックス内にテキスト文字がある場合とない場合とで処理を切り替える
            if (historyCombobox.Text != "")
            {
                //履歴が無い場合は先頭に挿入し、ファイルを更新する
                if (historyCombobox.Items.Count == 0)
                {
                    // With an empty history only slot 0 is filled before the file is written.
                    historyCombobox.Items.Insert(0, historyCombobox.Text);
                    searchHistoryData[0] = historyCombobox.Items[0].ToString();
                    mediaListViewModel.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                }
                else
                {
                    // IndexOf finds an exact match in the history, or -1.
                    int index = historyCombobox.Items.IndexOf(historyCombobox.Text);

                    //選択された履歴が先頭以外で見つかった時は先頭に移動する
                    if ((index != -1) && (index != 0) && (historyCombobox.SelectedIndex != -1))
                    {
                        // An existing entry picked from the list is moved to the top by inserting
                        // a copy at 0 and removing the old one, now at index + 1. This branch does
                        // not write the file.
                        historyCombobox.Items.Insert(0, historyCombobox.Items[index].ToString());
                        historyCombobox.Items.RemoveAt(index + 1);
                    }
                    else
                    {
                        // Text that extends the top entry replaces it, so typing "ab" and then
                        // "abc" keeps one entry, "abc", rather than two.
                        if (historyCombobox.Text.StartsWith(historyCombobox.Items[0].ToString()))
                        {
                            //入力した文字列が先頭の履歴から始まる場合は先頭を上書きする
                            historyCombobox.Items[0] = historyCombobox.Text;

                            //そのあと、ファイルを更新する
                            for (i = 0; i < historyCombobox.Items.Count; i++)
                            {
                                searchHistoryData[i] = historyCombobox.Items[i].ToString();
                            }
                            mediaListViewModel.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                        }
                        else if (!historyCombobox.Items[0].ToString().StartsWith(historyCombobox.Text))
                        {
                            // When the top entry already starts with the text, as with "abc" on
                            // top and "ab" typed, nothing changes; otherwise the text is added as
                            // a new top entry and, at 10 entries, the last one at index 9 is
                            // dropped first.
                            if (historyCombobox.Items.Count >= 10)//コンボボックスの先頭に挿入するので、10に達したら最後の要素を削除
                            {
                                historyCombobox.Items.RemoveAt(9);
                            }
                            historyCombobox.Items.Insert(0, historyCombobox.Text);
                            //そのあと、ファイルを更新する
                            for (i = 0; i < historyCombobox.Items.Count; i++)
                            {
                                searchHistoryData[i] = historyCombobox.Items[i].ToString();
                            }
                            mediaListViewModel.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the history file into searchHistoryData and appends each non-null entry of the
        /// first 10 slots to the combo box, in file order.
        /// </summary>
        public void historyComboBoxValueInsert(ComboBox historyCombobox, string[] searchHistoryData)
        {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            mediaListViewModel.readHistoryDataFormSearchHistoryFile(searchHistoryData);
            // Indexes 0 through 9 are read, so searchHistoryData must have at least 10 slots.
            for (int i = 0; i < 10; i++)
            {
                if (searchHistoryData[i] != null)
                {
                    historyCombobox.Items.Add(searchHistoryData[i]);
                }
            }
        }
    }
}
