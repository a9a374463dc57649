using System.IO;
using MediaConcierge.TrayState;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// Rules of the model classes the jobs rest on: media and the printer's library element, size and weight conversions,
    /// the tray state machine, the settings file.
    /// </summary>
    public class ModelTests
    {
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;

        [Fact]
        public void MediaGoesToALibraryElementAndBack()
        {
            var cmn = new CommonFunctions();
            var media = new Media("Test Gloss 150");
            // Every field gets a value that differs from its default, so a field dropped in the
            // round trip is noticed.
            media.LocalID = 301;
            media.OriginalID = 2;
            media.Weight = 150;
            media.Surface = 2;
            media.Shape = Media.Shape_Normal;
            media.Color = Media.Color_White;
            media.Size = Media.Size_Custom;
            // In 0.1 mm, this is 320 x 450 mm.
            media.Width = 3200;
            media.Length = 4500;
            media.Direction = 1;
            media.Param.SetParam(20, 5);

            CpcaWrapper.CpcaStructMediumLibrary3 element = media.ToMediumLibrary3(cmn);
            Assert.Equal("Test Gloss 150", element.BrandNameText);
            Assert.Equal(150, element.EngineParameters1ListAt(0));

            var back = new Media("");
            // Reading back fills an empty Media from the element.
            new MediaCatalog().setMediaPrmributeByMediaLibInfo(back, element);
            Assert.Equal(media.Name, back.Name);
            Assert.Equal(media.LocalID, back.LocalID);
            Assert.Equal(media.OriginalID, back.OriginalID);
            Assert.Equal(media.Weight, back.Weight);
            Assert.Equal(media.Surface, back.Surface);
            Assert.Equal(media.Size, back.Size);
            Assert.Equal(media.Width, back.Width);
            Assert.Equal(media.Length, back.Length);
            Assert.Equal(media.Direction, back.Direction);
            Assert.Equal(5, back.Param.GetParam(20));
        }

        [Fact]
        public void SizesAndWeightsConvert()
        {
            var cmn = new CommonFunctions();
            var mlvm = new MediaListViewModel();

            // 0.1 mm <-> 0.01 inch (A4's 210 mm = 8.27 in)
            Assert.Equal(827, cmn.convertMmToInch(2100));
            // 1100 x 0.01 in = 279.4 mm, which gives 2794 in 0.1 mm.
            Assert.Equal(2794, cmn.convertInchToMm(1100));      // 11 in

            // size id and direction: A4 fed long edge first is "A4", short edge first "A4R"
            Assert.Equal(cmn.GetMessageFromMessage_ID("MCT_COM_SIZEA4_TX"), mlvm.convertMediaSizeIdToStringInfo(2, 0).strSizeID);
            Assert.Equal(cmn.GetMessageFromMessage_ID("MCT_COM_SIZEA4R_TX"), mlvm.convertMediaSizeIdToStringInfo(2, 1).strSizeID);
            MediaSizeInfo a4r = mlvm.convertMediaSizeStringToIDInfo(cmn.GetMessageFromMessage_ID("MCT_COM_SIZEA4R_TX"));
            Assert.Equal(2, a4r.sizeID);
            // A4R reports 2100 x 2970, that is 210 x 297 mm.
            Assert.Equal(2100, a4r.width);
            Assert.Equal(2970, a4r.length);

            // weight classes (g/m2), edges included; out of range -1
            Assert.Equal(0, cmn.getWeightIndex(52));
            Assert.Equal(1, cmn.getWeightIndex(64));
            Assert.Equal(2, cmn.getWeightIndex(105));
            Assert.Equal(9, cmn.getWeightIndex(400));
            Assert.Equal(-1, cmn.getWeightIndex(51));
            Assert.Equal(-1, cmn.getWeightIndex(401));
        }

        [Fact]
        public void TrayStateMachineFollowsTheTrayEvents()
        {
            // an assigned tray is opened, paper is set and the tray closes (standby); the media is chosen
            IState state = AssignedState.GetInstance();
            // States are singletons, so transitions are compared with Assert.Same.
            state = state.DoAction(TransEvent.E_TRAY_OPEN);
            Assert.Same(PreSetPaperState1.GetInstance(), state);
            state = state.DoAction(TransEvent.E_TRAY_STANDBY);
            Assert.Same(PreSetPaperState2.GetInstance(), state);
            state = state.DoAction(TransEvent.E_MEDIA_CHANGED);
            Assert.Same(AssignedState.GetInstance(), state);

            // a paper-guide error while open is a size error until other media is chosen
            state = AssignedState.GetInstance().DoAction(TransEvent.E_TRAY_OPEN).DoAction(TransEvent.E_TRAY_GUIDEERR);
            Assert.Same(SizeErrorState1.GetInstance(), state);
            // A timeout does not leave the size error.
            Assert.Same(SizeErrorState1.GetInstance(), state.DoAction(TransEvent.E_TIMEOUT));
            Assert.Same(AssignedState.GetInstance(), state.DoAction(TransEvent.E_MEDIA_CHANGED));

            // locked means feeding (printing)
            Assert.Same(FeedingState.GetInstance(), AssignedState.GetInstance().DoAction(TransEvent.E_TRAY_LOCKED));
        }

        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            var setting = new Setting();
            // An existing Setting.csv in the working directory is kept and written back in the
            // finally block, because the test deletes it.
            byte[] kept = File.Exists("Setting.csv") ? File.ReadAllBytes("Setting.csv") : null;
            try
            {
                File.Delete("Setting.csv");
                // defaults without a file: mm, inserter warning 3 minutes
                Assert.True(setting.getInchMmSetting());
                // The argument picks the unit: 2 gives minutes, and 0 gives milliseconds (3 min =
                // 180000 ms).
                Assert.Equal(3, setting.getMultiInserterWarningTimeSetting(2));
                Assert.Equal(3 * 60 * 1000, setting.getMultiInserterWarningTimeSetting(0));

                setting.updateSettingFile("InchMm", "False", "Setting.csv");
                setting.updateSettingFile("MultiInserterWarningTime", "5", "Setting.csv");
                setting.updateSettingFile("InchMm", "True", "Setting.csv");      // a key written twice keeps one line
                Assert.True(setting.getInchMmSetting());
                Assert.Equal(5, setting.getMultiInserterWarningTimeSetting(2));
                // Two distinct keys give two lines.
                Assert.Equal(2, File.ReadAllLines("Setting.csv").Length);
            }
            finally
            {
                if (null == kept) { File.Delete("Setting.csv"); } else { File.WriteAllBytes("Setting.csv", kept); }
            }
        }
    }
}
