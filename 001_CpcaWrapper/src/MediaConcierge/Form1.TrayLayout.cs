/*
 * Lays out Form1's input-tray buttons and the small assigned, locked and opened buttons that go
 * with them, and sets icon images on the tray buttons. SetTrayButton gets a configuration pattern
 * from InputTrayListViewModel.GetSystemConfigPattern, passing the name from
 * CommonFunctions.getDeviceName. It tests that pattern with case-sensitive substring matches and
 * runs exactly one of four layout branches: the first one that matches, or the last one when none
 * does. Most coordinates are view-model offsets added to one base point, and many buttons copy the
 * Location or Size of a button set before them, so the order of statements is part of the layout.
 * After the tray buttons are final, icons are set and the small buttons are placed from the tray
 * buttons' final sizes, with exact comparisons on the device name deciding which rules apply.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Compression;
using System.Security.Cryptography;

namespace MediaConcierge
{
	public partial class Form1 : System.Windows.Forms.Form
	{
/// <summary>
/// Does all its work in one pass and keeps no state of its own; the view model and helper are
/// created anew on each call. Calling it again re-applies every Location and Size it writes, but a
/// button that the chosen branch does not touch keeps whatever it had before.
/// </summary>
private void SetTrayButton(){
            // tray layout setting
            string systemConfigPattern;
            // vm supplies the base point and every offset and size read below; this method only
            // reads its properties and never assigns to them.
            InputTrayListViewModel vm = new InputTrayListViewModel();// 対象InputTray
            CommonFunctions cf = new CommonFunctions();
            // The pattern is the only input to the four-way layout choice. The device name is
            // asked for again further down and compared with exact equality to pick icons and
            // small-button rules, so the two inputs are matched in different ways and can select
            // branches independently.
            systemConfigPattern = vm.GetSystemConfigPattern(cf.getDeviceName());
            Console.WriteLine("Input Tray Config：" + systemConfigPattern);
            // These two calls run on every call, whatever layout branch is chosen below, and
            // before any button is moved.
            setPanelBackgroundColor();
            setMouseOverBackgroundColorToButtons();


            // iPV10K layout setting
            int PosX = vm.PosXdeck1;// 平台 X
            int PosY = vm.PosYdeck1;// 平台 Y

            #region DeckM optional
            // Branch order decides the layout: String.Contains is an ordinal, case-sensitive test
            // and the chain stops at the first hit. A pattern that carries this marker therefore
            // gets this fixed layout even if it also holds one of the strings tested by the later
            // branches.
            if (systemConfigPattern.Contains("_deckM_"))
            {
                // L, T, W and H are absolute pixel values, not view-model offsets, so this layout
                // does not follow any change to the view model's base point or sizes.
                int L = 294;
                int T = 272;
                int W = 265;
                int H = 67;
                // This branch places only buttons 101 to 103, 161 to 164, 7, 196 and 197. Buttons
                // 141, 142, 165, 166, 194 and 212 keep whatever Location and Size they had before
                // this call. Every Align call in this branch is made with no argument.
                inputTrayButton101.Location = new Point(L, T);
                inputTrayButton101.Size = new Size(W, H);
                inputTrayButton101.AlignLabelWithCurrentButtonSize();
              
                // Each following button sits one row lower with a 2 pixel gap: with T = 272 and H
                // = 67 the three tops are 272, 341 and 410, so the column spans 272 to 477.
                inputTrayButton102.Location = new Point(L, T + H + 2);
                inputTrayButton102.Size = new Size(W, H);
                inputTrayButton102.AlignLabelWithCurrentButtonSize();
                
                inputTrayButton103.Location = new Point(L, T + 2 * (H + 2));
                inputTrayButton103.Size = new Size(W, H);
                inputTrayButton103.AlignLabelWithCurrentButtonSize();

               
                #region コンテナ
                // This second column uses the same 2 pixel stacking with taller rows: with T2 =
                // 155 and H2 = 106 the tops are 155, 263 and 371, and the column ends at 371 + 106
                // = 477, the same bottom as the first column.
                int L2 = 627;
                int T2 = 155;
                int W2 = 265;
                int H2 = 106;

                inputTrayButton161.Location = new Point(L2, T2);
                inputTrayButton161.Size = new Size(W2, H2);
                inputTrayButton161.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton162.Location = new Point(L2, T2 + H2 + 2);
                inputTrayButton162.Size = new Size(W2, H2);
                inputTrayButton162.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton163.Location = new Point(L2, T2 + 2 * (H2 + 2));
                inputTrayButton163.Size = new Size(W2, H2);
                inputTrayButton163.AlignLabelWithCurrentButtonSize();
               

                // Button 164 gets its own larger box rather than a fourth row; with T3 = 317 and
                // H3 = 160 its bottom is also 477, level with both columns.
                int L3 = 894;
                int T3 = 317;
                int W3 = 281;
                int H3 = 160;
                inputTrayButton164.Location = new Point(L3, T3);
                inputTrayButton164.Size = new Size(W3, H3);
                inputTrayButton164.AlignLabelWithCurrentButtonSize();
              

                // Button 7 sits at X 914, right of the container column's right edge at 627 + 265
                // = 892. Its 67 pixel height makes it end at 250, above button 164's top of 317.
                int L4 = 914;
                int T4 = 183;
                int W4 = 261;
                int H4 = 67;
                inputTrayButton7.Location = new Point(L4, T4);
                inputTrayButton7.Size = new Size(W4, H4);
                inputTrayButton7.AlignLabelWithCurrentButtonSize();
              
                #endregion

                #region インサーター
                // The inserter pair sits at the top-left corner. Unlike the other stacks in this
                // branch the gap is 9 pixels, so with T5 = 4 and H5 = 67 the second button starts
                // at 4 + 67 + 9 = 80.
                int L5 = 3;
                int T5 = 4;
                int W5 = 260;
                int H5 = 67;
                inputTrayButton196.Location = new Point(L5, T5);
                inputTrayButton196.Size = new Size(W5, H5);
                inputTrayButton196.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton197.Location = new Point(L5, T5 + H5 + 9);
                inputTrayButton197.Size = new Size(W5, H5);
                inputTrayButton197.AlignLabelWithCurrentButtonSize();
                
                #endregion
            }
            #endregion

            #region JDLayout optional
            else if (systemConfigPattern.Contains("iPC270"))
            {
                // These locals re-read the same view-model properties as PosX and PosY, so they
                // hold identical values; the rest of this branch uses only these locals.
                int PosXdeck1 = vm.PosXdeck1; // 平台 X
                int PosYdeck1 = vm.PosYdeck1; // 平台 Y
                int wdec1 = vm.InnerDeck_W;
                int hdec1 = vm.InnerDeck_H;
                // 141 and 142 form a row of two equal boxes joined by a 1 pixel gap. 142's X is
                // read back from 141's Location, so 141 must be placed first: with a base X of 10
                // and a width of 120, 142 starts at 131.
                inputTrayButton141.Location = new Point(PosXdeck1, PosYdeck1);
                inputTrayButton141.Size = new Size(wdec1, hdec1);
                inputTrayButton141.AlignLabelWithCurrentButtonSize(2);
               
                inputTrayButton142.Location = new Point(inputTrayButton141.Location.X + wdec1 + 1, PosYdeck1);
                inputTrayButton142.Size = new Size(wdec1, hdec1);
                inputTrayButton142.AlignLabelWithCurrentButtonSize(2);
                // Cassette 101 starts one pixel below that row: 142's Y equals PosYdeck1 and 141's
                // height is hdec1, so the top is PosYdeck1 + hdec1 + 1. It takes the cassette size
                // rather than the size used for 141 and 142.
                inputTrayButton101.Location = new Point(PosXdeck1, inputTrayButton142.Location.Y + inputTrayButton141.Size.Height + 1);
                inputTrayButton101.Size = new Size(vm.Cassette_W, vm.Cassette_H);
                inputTrayButton101.AlignLabelWithCurrentButtonSize(0);
             
                // 102 stacks one pixel under 101 by reading 101's final Location and Size, so 101
                // must be set first. Size is a struct, so this copies the value, and a later
                // change to 101 would not carry over to 102.
                inputTrayButton102.Location = new Point(PosXdeck1, inputTrayButton101.Location.Y + inputTrayButton101.Size.Height + 1);
                inputTrayButton102.Size = inputTrayButton101.Size;
                inputTrayButton102.AlignLabelWithCurrentButtonSize(0);
             

                
                // This pod column uses the Deck1 size, not the Poddeck1 size used by the other
                // branches, and stacks with a 1 pixel gap: with hds2 = 100 the three tops are
                // PosYpoddeck, PosYpoddeck + 101 and PosYpoddeck + 202.
                int PosXpoddeck = PosXdeck1 + vm.OfsXpoddeck1;
                int PosYpoddeck = PosYdeck1 + vm.OfsYpoddeckU;
                int wds2 = vm.Deck1_W;
                int hds2 = vm.Deck1_H;
                inputTrayButton161.Location = new Point(PosXpoddeck, PosYpoddeck);
                inputTrayButton161.Size = new Size(wds2, hds2);
                inputTrayButton161.AlignLabelWithCurrentButtonSize(1);
              

                inputTrayButton162.Location = new Point(PosXpoddeck, PosYpoddeck + hds2 + 1);
                inputTrayButton162.Size = new Size(wds2, hds2);
                inputTrayButton162.AlignLabelWithCurrentButtonSize(1);
              

                inputTrayButton163.Location = new Point(PosXpoddeck, PosYpoddeck + 2 * (hds2 + 1));
                inputTrayButton163.Size = new Size(wds2, hds2);
                inputTrayButton163.AlignLabelWithCurrentButtonSize(1);
              

                // These locals are built from the same offsets and sizes as PosXpoddeck,
                // PosYpoddeck, wds2 and hds2, so button 164 receives exactly the same Location and
                // Size as button 161.
                int PosXpoddeck2 = PosXdeck1 + vm.OfsXpoddeck1;
                int PosYpoddeck2 = PosYdeck1 + vm.OfsYpoddeckU;
                int wds3 = vm.Deck1_W;
                int hds3 = vm.Deck1_H;
                inputTrayButton164.Location = new Point(PosXpoddeck2, PosYpoddeck2);
                inputTrayButton164.Size = new Size(wds3, hds3);
                inputTrayButton164.AlignLabelWithCurrentButtonSize(1);
                

                // Button 7 and the inserter pair are placed from their own offsets and view-model
                // sizes. Their positions depend on no other button, so these blocks can be
                // reordered without changing the result.
                int PosXmf = PosXdeck1 + vm.OfsXmf;
                int PosYmf = PosYdeck1 + vm.OfsYmf;
                int wds4 = vm.Mf_W;
                int hds4 = vm.Mf_H;
                inputTrayButton7.Location = new Point(PosXmf, PosYmf);
                inputTrayButton7.Size = new Size(wds4, hds4);
                inputTrayButton7.AlignLabelWithCurrentButtonSize(1);
               

                int PosXins = PosXdeck1 + vm.OfsXins;
                int PosYins = PosYdeck1 + vm.OfsYins1;
                int wins1 = vm.Ins1_W;
                int hins1 = vm.Ins1_H;
                inputTrayButton196.Location = new Point(PosXins, PosYins);
                inputTrayButton196.Size = new Size(wins1, hins1);
                inputTrayButton196.AlignLabelWithCurrentButtonSize(1);
               

                // 197 stacks under 196 with the 1 pixel gap used throughout this branch: an Ins1
                // height of 60 puts 197's top at PosYins + 61.
                inputTrayButton197.Location = new Point(PosXins, PosYins + hins1 + 1);
                inputTrayButton197.Size = new Size(wins1, hins1);
                inputTrayButton197.AlignLabelWithCurrentButtonSize(1);
                
                // 194 gets the same Location and Size as 196, so the two occupy one rectangle. 194
                // is positioned only in this branch, while 103, 165, 166 and 212 are not touched
                // here.
                inputTrayButton194.Location = new Point(PosXins, PosYins);
                inputTrayButton194.Size = new Size(wins1, hins1);
                inputTrayButton194.AlignLabelWithCurrentButtonSize(1);
              
            }
            #endregion

            #region Important: iPV10K optional
            else if (systemConfigPattern.Contains("iPV10K"))
            {
                // This branch works from PosX and PosY directly and begins with the cassettes at
                // the base point itself. Buttons 141, 142, 194 and 212 are not positioned here.
                int PosXdeck1 = PosX;
                int PosYdeck1 = PosY;
                int wdec1 = vm.Cassette_W;
                int hdec1 = vm.Cassette_H;
                inputTrayButton101.Location = new Point(PosXdeck1, PosYdeck1);
                inputTrayButton101.Size = new Size(wdec1, hdec1);
                inputTrayButton101.AlignLabelWithCurrentButtonSize(0);
                // 102 stacks under 101 with a 1 pixel gap by reading 101's final Location, so the
                // lines placing 101 must run first.
                inputTrayButton102.Location = new Point(inputTrayButton101.Location.X, inputTrayButton101.Location.Y + hdec1 + 1);
                inputTrayButton102.Size = new Size(wdec1, hdec1);
                inputTrayButton102.AlignLabelWithCurrentButtonSize(0);
                // 103 is hidden instead of placed. Nothing in this method shows it again, so after
                // this branch has run once it stays hidden on later calls, even when another
                // branch is chosen.
                inputTrayButton103.Hide();


                // The pod buttons form two columns of three equal boxes. The first column starts
                // at OfsXpoddeck1 and OfsYpoddeckU, and rows step by Poddeck1_H + 1, so with a
                // height of 100 the tops are PosYpoddeck, +101 and +202.
                int PosXpoddeck = PosX + vm.OfsXpoddeck1;
                int PosYpoddeck = PosY + vm.OfsYpoddeckU;
                int Poddeck1_W = vm.Poddeck1_W;
                int Poddeck1_H = vm.Poddeck1_H;
                inputTrayButton161.Location = new Point(PosXpoddeck, PosYpoddeck);
                inputTrayButton161.Size = new Size(Poddeck1_W, Poddeck1_H);
                inputTrayButton161.AlignLabelWithCurrentButtonSize(1);
                

                inputTrayButton162.Location = new Point(PosXpoddeck, PosYpoddeck + Poddeck1_H + 1);
                inputTrayButton162.Size = new Size(Poddeck1_W, Poddeck1_H);
                inputTrayButton162.AlignLabelWithCurrentButtonSize(1);
                

                inputTrayButton163.Location = new Point(PosXpoddeck, PosYpoddeck + 2 * (Poddeck1_H + 1));
                inputTrayButton163.Size = new Size(Poddeck1_W, Poddeck1_H);
                inputTrayButton163.AlignLabelWithCurrentButtonSize(1);
                
           
                // The second column shares the first column's row tops and differs only in X,
                // taken from OfsXpoddeck2. 165 and 166 read their X back from 164's Location, so
                // 164 must be placed before them.
                int PosXpoddeck2 = PosX + vm.OfsXpoddeck2;
                inputTrayButton164.Location = new Point(PosXpoddeck2, PosYpoddeck);
                inputTrayButton164.Size = new Size(Poddeck1_W, Poddeck1_H);
                inputTrayButton164.AlignLabelWithCurrentButtonSize(1);
               

                inputTrayButton165.Location = new Point(inputTrayButton164.Location.X, PosYpoddeck + Poddeck1_H + 1);
                inputTrayButton165.Size = new Size(Poddeck1_W, Poddeck1_H);
                inputTrayButton165.AlignLabelWithCurrentButtonSize(1);
              

                inputTrayButton166.Location = new Point(inputTrayButton164.Location.X, PosYpoddeck + 2 * (Poddeck1_H + 1));
                inputTrayButton166.Size = new Size(Poddeck1_W, Poddeck1_H);
                inputTrayButton166.AlignLabelWithCurrentButtonSize(1);
               
                
                
                // Long Deck settings
                int PosXYNlongdeck = vm.OfsXpoddeck1 + PosX;
                // The long-deck slot defaults to the first pod column at the lower offset
                // OfsYpoddeckL and keeps the pod size. It is used only when the pattern marks a
                // long deck, two tests below.
                int PosYYNlongdeck = vm.OfsYpoddeckL + PosY;
                int wwlongdeck = Poddeck1_W;
                int hhlongdeck = Poddeck1_H;

                // Any pattern holding the substring "deck1" moves the slot to the second column. Y
                // is reassigned to the value it already had, so only X changes.
                if (systemConfigPattern.Contains("deck1"))
                {
                    PosXYNlongdeck = vm.OfsXpoddeck2 + PosX;
                    PosYYNlongdeck = vm.OfsYpoddeckL + PosY;
                }

                // Both spellings are tested because Contains is case-sensitive: "LongSheetDeckL"
                // holds "DeckL" with a capital D and does not contain "deckL". When neither is
                // present no button is moved and the two-column grid above stands.
                if (systemConfigPattern.Contains("LongSheetDeckL") || systemConfigPattern.Contains("deckL"))
                {
                    // The long-deck slot overwrites the position of one pod button that was set
                    // earlier: 164 when "deck1" is present, otherwise 161. Without "deck1", for
                    // example, 161 moves from the upper row of column one to OfsYpoddeckL in that
                    // same column, while 162 and 163 stay where they were.
                    if (systemConfigPattern.Contains("deck1"))
                    {
                        inputTrayButton164.Location = new Point(PosXYNlongdeck, PosYYNlongdeck);
                        inputTrayButton164.Size = new Size(wwlongdeck, hhlongdeck);
                        inputTrayButton164.AlignLabelWithCurrentButtonSize(1);
                    }
                    else
                    {
                        inputTrayButton161.Location = new Point(PosXYNlongdeck, PosYYNlongdeck);
                        inputTrayButton161.Size = new Size(wwlongdeck, hhlongdeck);
                        inputTrayButton161.AlignLabelWithCurrentButtonSize(1);
                    }
                }


                // Button 7 has its own offsets but borrows 164's final Size, so it must come after
                // the long-deck step. In this branch that size is always Poddeck1_W by Poddeck1_H,
                // because both paths that set 164 assign that size.
                int PosXmf = vm.OfsXmf + PosX;
                int PosYmf = vm.OfsYmf + PosY;
                int wmf = inputTrayButton164.Size.Width;
                int hmf = inputTrayButton164.Size.Height;
                inputTrayButton7.Location = new Point(PosXmf, PosYmf);
                inputTrayButton7.Size = new Size(wmf, hmf);
                inputTrayButton7.AlignLabelWithCurrentButtonSize(1);
               



                //inserter
                int PosXins = PosX + vm.OfsXins;
                int PosYins = PosY + vm.OfsYins1;
                // The inserters take button 7's size, which was itself copied from 164, so all
                // three end up Poddeck1_W by Poddeck1_H. Moving this block above the lines that
                // size button 7 would pick up button 7's older size.
                int wins = inputTrayButton7.Size.Width;
                int hins = inputTrayButton7.Size.Height;
                inputTrayButton196.Location = new Point(PosXins, PosYins);
                inputTrayButton196.Size = new Size(wins, hins);
                inputTrayButton196.AlignLabelWithCurrentButtonSize(1);
               

                // 197 sits one pixel under 196 and copies 196's Size by value.
                inputTrayButton197.Location = new Point(PosXins, PosYins + hins + 1);
                inputTrayButton197.Size = inputTrayButton196.Size;
                inputTrayButton197.AlignLabelWithCurrentButtonSize(1);
            }
            #endregion
            else
            {
                // In this fallback layout each button is placed independently: every X and Y is
                // the base point plus a named view-model offset, so rows are not derived from
                // heights and the gaps depend entirely on the offset values. This is the only
                // branch that positions button 212.
                inputTrayButton141.Location = new Point(PosX, PosY);
                inputTrayButton141.Size = new Size(vm.Deck1_W, vm.Deck1_H);
                inputTrayButton141.AlignLabelWithCurrentButtonSize();
               
                // 142 has its own X and Y offsets but the same Deck1 size as 141.
                inputTrayButton142.Location = new Point(PosX + vm.OfsXdeck2, PosY + vm.OfsYdeck2);
                inputTrayButton142.Size = new Size(vm.Deck1_W, vm.Deck1_H);
                inputTrayButton142.AlignLabelWithCurrentButtonSize();
               
                // The six pod buttons share one size and form a grid: X is OfsXpoddeck1 or
                // OfsXpoddeck2 for the two columns, and Y is OfsYpoddeckU, OfsYpoddeckM or
                // OfsYpoddeckL for the three rows.
                inputTrayButton161.Location = new Point(PosX + vm.OfsXpoddeck1, PosY + vm.OfsYpoddeckU);
                inputTrayButton161.Size = new Size(vm.Poddeck1_W, vm.Poddeck1_H);
                inputTrayButton161.AlignLabelWithCurrentButtonSize();
              
                inputTrayButton162.Location = new Point(PosX + vm.OfsXpoddeck1, PosY + vm.OfsYpoddeckM);
                inputTrayButton162.Size = new Size(vm.Poddeck1_W, vm.Poddeck1_H);
                inputTrayButton162.AlignLabelWithCurrentButtonSize();
                
                inputTrayButton163.Location = new Point(PosX + vm.OfsXpoddeck1, PosY + vm.OfsYpoddeckL);
                inputTrayButton163.Size = new Size(vm.Poddeck1_W, vm.Poddeck1_H);
                inputTrayButton163.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton164.Location = new Point(PosX + vm.OfsXpoddeck2, PosY + vm.OfsYpoddeckU);
                inputTrayButton164.Size = new Size(vm.Poddeck1_W, vm.Poddeck1_H);
                inputTrayButton164.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton165.Location = new Point(PosX + vm.OfsXpoddeck2, PosY + vm.OfsYpoddeckM);
                inputTrayButton165.Size = new Size(vm.Poddeck1_W, vm.Poddeck1_H);
                inputTrayButton165.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton166.Location = new Point(PosX + vm.OfsXpoddeck2, PosY + vm.OfsYpoddeckL);
                inputTrayButton166.Size = new Size(vm.Poddeck1_W, vm.Poddeck1_H);
                inputTrayButton166.AlignLabelWithCurrentButtonSize();
               
                //IS
                inputTrayButton212.Location = new Point(PosX + vm.OfsXpoddeck2, PosY + vm.OfsYvx);
                // 212 is placed in the second pod column at its own Y offset, OfsYvx, and with its
                // own size.
                inputTrayButton212.Size = new Size(vm.Vx_W, vm.Vx_H);
                inputTrayButton212.AlignLabelWithCurrentButtonSize();
              


                // The inserter pair uses two separate Y offsets, OfsYins1 and OfsYins2, instead of
                // stacking 197 from 196's height.
                inputTrayButton196.Location = new Point(PosX + vm.OfsXins, PosY + vm.OfsYins1); 
                inputTrayButton196.Size = new Size(vm.Ins1_W, vm.Ins1_H);
                inputTrayButton196.AlignLabelWithCurrentButtonSize();
              
                inputTrayButton197.Location = new Point(PosX + vm.OfsXins, PosY + vm.OfsYins2);
                inputTrayButton197.Size = new Size(vm.Ins1_W, vm.Ins1_H);
                inputTrayButton197.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton7.Location = new Point(PosX + vm.OfsXmf, PosY + vm.OfsYmf);
                inputTrayButton7.Size = new Size(vm.Mf_W, vm.Mf_H);
                inputTrayButton7.AlignLabelWithCurrentButtonSize();

                
                // The cassettes take Y offsets only, so their X is exactly PosX.
                inputTrayButton101.Location = new Point(PosX, PosY + vm.OfsYcassette1);
                inputTrayButton101.Size = new Size(vm.Cassette_W, vm.Cassette_H);
                inputTrayButton101.AlignLabelWithCurrentButtonSize();
               
                inputTrayButton102.Location = new Point(PosX, PosY + vm.OfsYcassette2);
                inputTrayButton102.Size = new Size(vm.Cassette_W, vm.Cassette_H);
                inputTrayButton102.AlignLabelWithCurrentButtonSize();
               

                // 103 is placed at the base point itself with no offset, the same origin as 141,
                // but with the cassette size.
                inputTrayButton103.Location = new Point(PosX, PosY);
                inputTrayButton103.Size = new Size(vm.Cassette_W, vm.Cassette_H);
                inputTrayButton103.AlignLabelWithCurrentButtonSize();
            }

            // set number icons
            inputTrayButton141.SetEnableNumberIcon(Properties.Resources._1_focus);
            inputTrayButton141.SetDisableNumberIcon(Properties.Resources._1);
            inputTrayButton142.SetEnableNumberIcon(Properties.Resources._2_focus);
            inputTrayButton142.SetDisableNumberIcon(Properties.Resources._2);
            inputTrayButton196.SetEnableNumberIcon(Properties.Resources.inserter1_focus);
            inputTrayButton196.SetDisableNumberIcon(Properties.Resources.inserter1);
            inputTrayButton197.SetEnableNumberIcon(Properties.Resources.inserter2_focus);
            inputTrayButton197.SetDisableNumberIcon(Properties.Resources.inserter2);
            inputTrayButton194.SetEnableNumberIcon(Properties.Resources.inserter1_focus);
            inputTrayButton194.SetDisableNumberIcon(Properties.Resources.inserter1);
            inputTrayButton7.SetEnableNumberIcon(Properties.Resources.tray_focus);
            inputTrayButton7.SetDisableNumberIcon(Properties.Resources.tray);
            // 101 to 103 default to 1 to 3, so 101 and 141 share number 1, and 102 and 142 share
            // number 2, unless a device block below reassigns them.
            inputTrayButton101.SetEnableNumberIcon(Properties.Resources._1_focus);
            inputTrayButton101.SetDisableNumberIcon(Properties.Resources._1);
            inputTrayButton102.SetEnableNumberIcon(Properties.Resources._2_focus);
            inputTrayButton102.SetDisableNumberIcon(Properties.Resources._2);
            inputTrayButton103.SetEnableNumberIcon(Properties.Resources._3_focus);
            inputTrayButton103.SetDisableNumberIcon(Properties.Resources._3);
            // getDeviceName is called again for each comparison, and these tests use exact,
            // case-sensitive equality, unlike the substring matches on the pattern above. A device
            // name that matches none of the four tests leaves buttons 161 to 166 and 212 without
            // number icons from this method.
            if (cf.getDeviceName() == "iPC10K" || cf.getDeviceName()== "iPC10010")
            {
                inputTrayButton161.SetEnableNumberIcon(Properties.Resources._3_focus);
                inputTrayButton161.SetDisableNumberIcon(Properties.Resources._3);
                inputTrayButton162.SetEnableNumberIcon(Properties.Resources._4_focus);
                inputTrayButton162.SetDisableNumberIcon(Properties.Resources._4);
                inputTrayButton163.SetEnableNumberIcon(Properties.Resources._5_focus);
                inputTrayButton163.SetDisableNumberIcon(Properties.Resources._5);
                inputTrayButton164.SetEnableNumberIcon(Properties.Resources._6_focus);
                inputTrayButton164.SetDisableNumberIcon(Properties.Resources._6);
                inputTrayButton165.SetEnableNumberIcon(Properties.Resources._7_focus);
                inputTrayButton165.SetDisableNumberIcon(Properties.Resources._7);
                inputTrayButton166.SetEnableNumberIcon(Properties.Resources._8_focus);
                inputTrayButton166.SetDisableNumberIcon(Properties.Resources._8);
                // 212 gets 6 here, the same number as 164 in this block.
                inputTrayButton212.SetEnableNumberIcon(Properties.Resources._6_focus);
                inputTrayButton212.SetDisableNumberIcon(Properties.Resources._6);
            }
            else if(cf.getDeviceName() == "iPC800" || cf.getDeviceName() == "iPC910")
            {
                // This pair of names numbers the pod buttons 4 to 9, one higher than the block
                // above, and sets no icon for 212.
                inputTrayButton161.SetEnableNumberIcon(Properties.Resources._4_focus);
                inputTrayButton161.SetDisableNumberIcon(Properties.Resources._4);
                inputTrayButton162.SetEnableNumberIcon(Properties.Resources._5_focus);
                inputTrayButton162.SetDisableNumberIcon(Properties.Resources._5);
                inputTrayButton163.SetEnableNumberIcon(Properties.Resources._6_focus);
                inputTrayButton163.SetDisableNumberIcon(Properties.Resources._6);
                inputTrayButton164.SetEnableNumberIcon(Properties.Resources._7_focus);
                inputTrayButton164.SetDisableNumberIcon(Properties.Resources._7);
                inputTrayButton165.SetEnableNumberIcon(Properties.Resources._8_focus);
                inputTrayButton165.SetDisableNumberIcon(Properties.Resources._8);
                inputTrayButton166.SetEnableNumberIcon(Properties.Resources._9_focus);
                inputTrayButton166.SetDisableNumberIcon(Properties.Resources._9);
            }
            else if(cf.getDeviceName() == "iPC270")
            {
                // 141 and 142 repeat the defaults, while 101 and 102 are renumbered 3 and 4 so the
                // numbers run 1 to 10 across all these buttons. 103 keeps its default 3, the same
                // number now given to 101.
                inputTrayButton141.SetEnableNumberIcon(Properties.Resources._1_focus);
                inputTrayButton141.SetDisableNumberIcon(Properties.Resources._1);
                inputTrayButton142.SetEnableNumberIcon(Properties.Resources._2_focus);
                inputTrayButton142.SetDisableNumberIcon(Properties.Resources._2);

                inputTrayButton101.SetEnableNumberIcon(Properties.Resources._3_focus);
                inputTrayButton101.SetDisableNumberIcon(Properties.Resources._3);
                inputTrayButton102.SetEnableNumberIcon(Properties.Resources._4_focus);
                inputTrayButton102.SetDisableNumberIcon(Properties.Resources._4);


                inputTrayButton161.SetEnableNumberIcon(Properties.Resources._5_focus);
                inputTrayButton161.SetDisableNumberIcon(Properties.Resources._5);
                inputTrayButton162.SetEnableNumberIcon(Properties.Resources._6_focus);
                inputTrayButton162.SetDisableNumberIcon(Properties.Resources._6);
                inputTrayButton163.SetEnableNumberIcon(Properties.Resources._7_focus);
                inputTrayButton163.SetDisableNumberIcon(Properties.Resources._7);
                inputTrayButton164.SetEnableNumberIcon(Properties.Resources._8_focus);
                inputTrayButton164.SetDisableNumberIcon(Properties.Resources._8);
                inputTrayButton165.SetEnableNumberIcon(Properties.Resources._9_focus);
                inputTrayButton165.SetDisableNumberIcon(Properties.Resources._9);
                inputTrayButton166.SetEnableNumberIcon(Properties.Resources._10_focus);
                inputTrayButton166.SetDisableNumberIcon(Properties.Resources._10);
            }
            else if (cf.getDeviceName() == "iPV10K")
            {
                #region JDM1
                // 141 and 142 repeat the defaults, and 101 and 102 are not reassigned, so they
                // keep 1 and 2, the same numbers as 141 and 142; the pod buttons take 3 to 8.
                inputTrayButton141.SetEnableNumberIcon(Properties.Resources._1_focus);
                inputTrayButton141.SetDisableNumberIcon(Properties.Resources._1);
                inputTrayButton142.SetEnableNumberIcon(Properties.Resources._2_focus);
                inputTrayButton142.SetDisableNumberIcon(Properties.Resources._2);

                inputTrayButton161.SetEnableNumberIcon(Properties.Resources._3_focus);
                inputTrayButton161.SetDisableNumberIcon(Properties.Resources._3);
                inputTrayButton162.SetEnableNumberIcon(Properties.Resources._4_focus);
                inputTrayButton162.SetDisableNumberIcon(Properties.Resources._4);
                inputTrayButton163.SetEnableNumberIcon(Properties.Resources._5_focus);
                inputTrayButton163.SetDisableNumberIcon(Properties.Resources._5);
                inputTrayButton164.SetEnableNumberIcon(Properties.Resources._6_focus);
                inputTrayButton164.SetDisableNumberIcon(Properties.Resources._6);
                inputTrayButton165.SetEnableNumberIcon(Properties.Resources._7_focus);
                inputTrayButton165.SetDisableNumberIcon(Properties.Resources._7);
                inputTrayButton166.SetEnableNumberIcon(Properties.Resources._8_focus);
                inputTrayButton166.SetDisableNumberIcon(Properties.Resources._8);

                // This uses the same long-deck test as the layout code, with both spellings. When
                // it holds and "deck1" is absent, 164's number changes from 6 to 3; when "deck1"
                // is present the numbers above stay.
                if (systemConfigPattern.Contains("LongSheetDeckL") || systemConfigPattern.Contains("deckL"))
                {
                    if (!systemConfigPattern.Contains("deck1"))
                    {
                        inputTrayButton164.SetEnableNumberIcon(Properties.Resources._3_focus);
                        inputTrayButton164.SetDisableNumberIcon(Properties.Resources._3);
                    }
                }
                #endregion
            }

            //**************** Assigned Locked Opened Buttons ******************************//
            // Shitagi — tray140s
            if (!(cf.getDeviceName() == "iPC270" || cf.getDeviceName() == "iPV10K"))
            {
                // This block runs for every device name except the two handled by name below. Each
                // small button's point comes from its tray button's Size, never its Location: the
                // assigned button is OfsXasgnFromLeft across and OfsYasgnFromBottom past the
                // height, while the locked and opened ones are measured from the width at a shared
                // top offset. With a width of 265 and an offset of -40, for example, the locked
                // button's X is 225.
                assignedButton141.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton141.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                // Each opened button and its Shitajiki counterpart get the same point, so the two
                // overlap exactly.
                openedButtonShitajiki141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton142.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton142.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton142.Location = new Point(inputTrayButton142.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton142.Location = new Point(inputTrayButton142.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki142.Location = new Point(inputTrayButton142.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton161.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton161.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton162.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton162.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton162.Location = new Point(inputTrayButton162.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton162.Location = new Point(inputTrayButton162.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki162.Location = new Point(inputTrayButton162.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton163.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton163.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton163.Location = new Point(inputTrayButton163.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton163.Location = new Point(inputTrayButton163.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki163.Location = new Point(inputTrayButton163.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton164.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton164.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton164.Location = new Point(inputTrayButton164.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton164.Location = new Point(inputTrayButton164.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki164.Location = new Point(inputTrayButton164.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton165.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton165.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton165.Location = new Point(inputTrayButton165.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton165.Location = new Point(inputTrayButton165.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki165.Location = new Point(inputTrayButton165.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                assignedButton166.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton166.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton166.Location = new Point(inputTrayButton166.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                openedButton166.Location = new Point(inputTrayButton166.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                openedButtonShitajiki166.Location = new Point(inputTrayButton166.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop);
                // 101 to 103, the inserters, 7 and 212 get assigned and locked buttons only, with
                // no opened button, and 194 gets none of these in this block.
                assignedButton101.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton101.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton101.Location = new Point(inputTrayButton101.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                assignedButton102.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton102.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton102.Location = new Point(inputTrayButton102.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                assignedButton103.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton103.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton103.Location = new Point(inputTrayButton103.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                //// inserter
                assignedButton196.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton196.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton196.Location = new Point(inputTrayButton196.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                assignedButton197.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton197.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton197.Location = new Point(inputTrayButton197.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                assignedButton7.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton7.Size.Height + vm.OfsYasgnFromBottom);
                // nakajikiButton takes the same point as assignedButton7.
                nakajikiButton.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton7.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton7.Location = new Point(inputTrayButton7.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                // 212 is included even though only the fallback layout positions
                // inputTrayButton212; its current Size is used, whichever layout branch ran.
                assignedButton212.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton212.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton212.Location = new Point(inputTrayButton212.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
            }
           
            #region JDLayout
            // These two device blocks take the place of the block above, which is skipped for
            // exactly these two names. Unlike that block, they also set Size on most of the small
            // buttons, either from a resource image's Width and Height or by copying a size set
            // earlier in the same block.
            if (cf.getDeviceName() == "iPC270")
            {
                // 141's assigned button uses the 4LayoutC values for both X and Y, so unlike the
                // generic rule its Y does not depend on the tray button's height.
                assignedButton141.Location = new Point(vm.OfsXasgnFromLeft4LayoutC, vm.OfsYiconsFromTop4LayoutC);
                // Add Button Image
                assignedButton141.Size = new Size(Properties.Resources.Assigned100.Width, Properties.Resources.Assigned100.Height);

                // Locked and opened keep the measured-from-width rule but with 4LayoutC offsets,
                // and their sizes come from the Locked2 and Closed2 image dimensions.
                lockedButton141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXlockFromRight4LayoutC, vm.OfsYiconsFromTop4LayoutC);
                // Add Button Image
                lockedButton141.Size = new Size(Properties.Resources.Locked2.Width, Properties.Resources.Locked2.Height);
                openedButton141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXopenFromRight4LayoutC, vm.OfsYiconsFromTop4LayoutC);
                // Add Button Image
                openedButton141.Size = new Size(Properties.Resources.Closed2.Width, Properties.Resources.Closed2.Height);
                // Location and Size are structs, so these assignments copy values; if
                // openedButton141 is moved later, the Shitajiki button stays where it was put
                // here.
                openedButtonShitajiki141.Location = openedButton141.Location;
                // Add Button Image
                openedButtonShitajiki141.Size = openedButton141.Size;

                // Every value for 142's small buttons is a copy of the matching 141 value rather
                // than being computed from 142's own size, so all of 141's values must be set
                // before these lines.
                assignedButton142.Location = new Point(assignedButton141.Location.X, assignedButton141.Location.Y);
                // Add Button Image
                assignedButton142.Size = assignedButton141.Size;
                lockedButton142.Location = new Point(lockedButton141.Location.X, lockedButton141.Location.Y);
                // Add Button Image
                lockedButton142.Size = lockedButton141.Size;
                openedButton142.Location = new Point(openedButton141.Location.X, openedButton141.Location.Y);
                // Add Button Image
                openedButton142.Size = openedButton141.Size;
                openedButtonShitajiki142.Location = new Point(openedButtonShitajiki141.Location.X, openedButtonShitajiki141.Location.Y);
                // Add Button Image
                openedButtonShitajiki142.Size = openedButton142.Size;

                // Cassettes 101 and 102 use the generic offsets, not the 4LayoutC ones, with sizes
                // taken from the same images as 141's buttons; 102 then copies 101.
                assignedButton101.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton101.Size.Height + vm.OfsYasgnFromBottom);
                // Add Button Image
                assignedButton101.Size = new Size(Properties.Resources.Assigned100.Width, Properties.Resources.Assigned100.Height);
                lockedButton101.Location =  new Point(inputTrayButton101.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                // Add Button Image
                lockedButton101.Size = new Size(Properties.Resources.Locked2.Width, Properties.Resources.Locked2.Height);

                assignedButton102.Location = new Point(assignedButton101.Location.X, assignedButton101.Location.Y);
                // Add Button Image
                assignedButton102.Size = assignedButton101.Size;
                lockedButton102.Location = new Point(lockedButton101.Location.X, lockedButton101.Location.Y);
                // Add Button Image
                lockedButton102.Size = lockedButton101.Size;

                // 161 uses the 4LayoutB offsets and borrows 101's sizes. From here on, 162 to 166,
                // the inserters, 194 and 7 all copy 161's points and sizes instead of measuring
                // their own tray buttons.
                assignedButton161.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton161.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                assignedButton161.Size = assignedButton101.Size;
                lockedButton161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXlockFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                // Add Button Image
                lockedButton161.Size = lockedButton101.Size;
                openedButton161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXopenFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                openedButton161.Size = openedButton141.Size;
                openedButtonShitajiki161.Location = openedButton161.Location;
                // Add Button Image
                openedButtonShitajiki161.Size = openedButton161.Size;

                // The opened sizes in these copies come either from 141 or from 161; both hold the
                // same value here, because 161's was copied from 141 above.
                assignedButton162.Location = assignedButton161.Location;
                assignedButton162.Size = assignedButton161.Size;
                lockedButton162.Location = lockedButton161.Location;
                lockedButton162.Size = lockedButton161.Size;
                openedButton162.Location = openedButton161.Location;
                // Add Button Image
                openedButton162.Size = openedButton141.Size;
                openedButtonShitajiki162.Location = openedButton162.Location;
                // Add Button Image
                openedButtonShitajiki162.Size = openedButton162.Size;

                assignedButton163.Location = assignedButton161.Location;
                // Add Button Image
                assignedButton163.Size = assignedButton161.Size;
                lockedButton163.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton163.Size = lockedButton161.Size;
                openedButton163.Location = openedButton161.Location;
                // Add Button Image
                openedButton163.Size = openedButton161.Size;
                openedButtonShitajiki163.Location = openedButton163.Location;
                // Add Button Image
                openedButtonShitajiki163.Size = openedButton163.Size;

                assignedButton164.Location = assignedButton161.Location;
                // Add Button Image
                assignedButton164.Size = assignedButton161.Size;
                lockedButton164.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton164.Size = lockedButton161.Size;
                openedButton164.Location = openedButton161.Location;
                // Add Button Image
                openedButton164.Size = openedButton161.Size;
                openedButtonShitajiki164.Location = openedButton164.Location;
                // Add Button Image
                openedButtonShitajiki164.Size = openedButton164.Size;

                assignedButton165.Location = assignedButton161.Location;
                // Add Button Image
                assignedButton165.Size = assignedButton161.Size;
                lockedButton165.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton165.Size = lockedButton161.Size;
                openedButton165.Location = openedButton161.Location;
                // Add Button Image
                openedButton165.Size = openedButton161.Size;
                openedButtonShitajiki165.Location = openedButton165.Location;
                // Add Button Image
                openedButtonShitajiki165.Size = openedButton165.Size;

                assignedButton166.Location = assignedButton161.Location;
                // Add Button Image
                assignedButton166.Size = assignedButton161.Size;
                lockedButton166.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton166.Size = lockedButton161.Size;
                openedButton166.Location = openedButton161.Location;
                // Add Button Image
                openedButton166.Size = openedButton161.Size;
                openedButtonShitajiki166.Location = openedButton166.Location;
                // Add Button Image
                openedButtonShitajiki166.Size = openedButton166.Size;

                // The inserters reuse 161's values; 197 copies 196's, which are set just above, so
                // 196 must come first.
                assignedButton196.Location = assignedButton161.Location;
                assignedButton196.Size = assignedButton161.Size;
                lockedButton196.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton196.Size = lockedButton161.Size;
                assignedButton197.Location = assignedButton196.Location;
                // Add Button Image
                assignedButton197.Size = assignedButton196.Size;
                lockedButton197.Location = lockedButton196.Location;
                // Add Button Image
                lockedButton197.Size = lockedButton196.Size;

                // 194 gets assigned and locked buttons in this device block only; neither the
                // generic block nor the other device block places them.
                assignedButton194.Location = assignedButton161.Location;
                // Add Button Image
                assignedButton194.Size = assignedButton161.Size;
                lockedButton194.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton194.Size = lockedButton161.Size;

                // nakajikiButton gets button 7's assigned point but no size from this method.
                assignedButton7.Location = assignedButton161.Location;
                assignedButton7.Size = assignedButton161.Size;
                nakajikiButton.Location = assignedButton7.Location;
                lockedButton7.Location = lockedButton161.Location;
                // Add Button Image
                lockedButton7.Size = lockedButton161.Size;
                // 212 falls back to the generic rule, measured from its own tray button's Size,
                // and its small buttons get no size here.
                assignedButton212.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton212.Size.Height + vm.OfsYasgnFromBottom);
                lockedButton212.Location = new Point(inputTrayButton212.Size.Width + vm.OfsXlockFromRight , vm.OfsYiconsFromTop);

            }
            else if (cf.getDeviceName() == "iPV10K")
            {
                // Tray 1-2
                assignedButton101.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton101.Height + vm.OfsYasgnFromBottom);
                // Add Button Image
                assignedButton101.Size = new Size(Properties.Resources.Assigned100.Size.Width, Properties.Resources.Assigned100.Height);
                // The cassette pair follows the generic rule with image-derived sizes; 102 then
                // copies 101's point and size.
                lockedButton101.Location = new Point(inputTrayButton101.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                // Add Button Image
                lockedButton101.Size = new Size(Properties.Resources.Locked2.Width, Properties.Resources.Locked2.Height);

                assignedButton102.Location = new Point(assignedButton101.Location.X, assignedButton101.Location.Y);
                assignedButton102.Size = assignedButton101.Size;
                lockedButton102.Location = new Point(lockedButton101.Location.X, lockedButton101.Location.Y);
                lockedButton102.Size = lockedButton101.Size;

                // TRAY 3-4
                assignedButton141.Location = new Point(vm.OfsXasgnFromLeft, inputTrayButton101.Height + vm.OfsYasgnFromBottom);
                assignedButton141.Size = assignedButton101.Size;
                // 141's locked and opened buttons use the generic offsets measured from 141's own
                // width, with sizes copied from 101's locked button and from the Closed2 image;
                // 142 then copies all of 141's values.
                lockedButton141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXlockFromRight, vm.OfsYiconsFromTop);
                lockedButton141.Size = lockedButton101.Size;
                openedButton141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop  );
                // Add Button Image
                openedButton141.Size = new Size(Properties.Resources.Closed2.Width, Properties.Resources.Closed2.Height);
                openedButtonShitajiki141.Location = new Point(inputTrayButton141.Size.Width + vm.OfsXopenFromRight, vm.OfsYiconsFromTop );
                openedButtonShitajiki141.Size = openedButton141.Size;

                assignedButton142.Location = new Point(assignedButton141.Location.X, assignedButton141.Location.Y);
                assignedButton142.Size = assignedButton101.Size;
                lockedButton142.Location = new Point(lockedButton141.Location.X, lockedButton141.Location.Y);
                lockedButton142.Size = lockedButton141.Size;
                openedButton142.Location = new Point(openedButton141.Location.X, openedButton141.Location.Y);
                openedButton142.Size = openedButton141.Size;
                openedButtonShitajiki142.Location = new Point(openedButtonShitajiki141.Location.X, openedButtonShitajiki141.Location.Y);
                openedButtonShitajiki142.Size = openedButton142.Size;

                // Poddeck 1
                assignedButton161.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton161.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                assignedButton161.Size = assignedButton101.Size;

                // Pod button 161 uses the 4LayoutB offsets against its own tray size. 162 and 163
                // copy 161's points, while 164 starts a second set measured from 164's own size.
                lockedButton161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXlockFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                // Add Button Image
                lockedButton161.Size = lockedButton101.Size;
                openedButton161.Location = new Point(inputTrayButton161.Size.Width + vm.OfsXopenFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                openedButton161.Size = openedButton141.Size;
                openedButtonShitajiki161.Location = new Point(openedButton161.Location.X, openedButton161.Location.Y);
                openedButtonShitajiki161.Size = openedButton161.Size;

                assignedButton162.Location = new Point(assignedButton161.Location.X, assignedButton161.Location.Y);
                assignedButton162.Size = assignedButton161.Size;
                lockedButton162.Location = new Point(lockedButton161.Location.X, lockedButton161.Location.Y);
                lockedButton162.Size = lockedButton161.Size;
                openedButton162.Location = new Point(openedButton161.Location.X, openedButton161.Location.Y);
                openedButton162.Size = openedButton161.Size;
                openedButtonShitajiki162.Location = new Point(openedButtonShitajiki161.Location.X, openedButtonShitajiki161.Location.Y);
                openedButtonShitajiki162.Size = openedButton162.Size;

                assignedButton163.Location = new Point(assignedButton161.Location.X, assignedButton161.Location.Y);
                assignedButton163.Size = assignedButton161.Size;
                lockedButton163.Location = new Point(lockedButton161.Location.X, lockedButton161.Location.Y);
                lockedButton163.Size = lockedButton161.Size;
                openedButton163.Location = new Point(openedButton161.Location.X, openedButton161.Location.Y);
                openedButton163.Size = openedButton161.Size;
                openedButtonShitajiki163.Location = new Point(openedButtonShitajiki161.Location.X, openedButtonShitajiki161.Location.Y);
                openedButtonShitajiki163.Size = openedButton163.Size;

                // POddeck 2
                assignedButton164.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton164.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                // Add Button Image
                assignedButton164.Size = assignedButton161.Size;

                // 164's locked and opened buttons are measured from 164's own width, so the second
                // pod column follows its own tray width rather than 161's.
                lockedButton164.Location = new Point(inputTrayButton164.Size.Width + vm.OfsXlockFromRight4LayoutB , vm.OfsYiconsFromTop4LayoutB);
                // Add Button Image
                lockedButton164.Size = lockedButton161.Size;
                openedButton164.Location = new Point(inputTrayButton164.Size.Width + vm.OfsXopenFromRight4LayoutB , vm.OfsYiconsFromTop4LayoutB);
                openedButton164.Size = openedButton161.Size;
                openedButtonShitajiki164.Location = new Point(inputTrayButton164.Size.Width + vm.OfsXopenFromRight , vm.OfsYiconsFromTop4LayoutB);
                openedButtonShitajiki164.Size = openedButtonShitajiki161.Size;
                openedButtonShitajiki164.Size = openedButton164.Size;

                // 165 and 166 take every point from 164's small buttons and every size from 161's.
                assignedButton165.Location = new Point(assignedButton164.Location.X, assignedButton164.Location.Y);
                assignedButton165.Size = assignedButton161.Size;
                lockedButton165.Location = new Point(lockedButton164.Location.X, lockedButton164.Location.Y);
                lockedButton165.Size = lockedButton161.Size;
                openedButton165.Location = new Point(openedButton164.Location.X, openedButton164.Location.Y);
                openedButton165.Size = openedButton161.Size;
                openedButtonShitajiki165.Location = new Point(openedButton164.Location.X, openedButton164.Location.Y);
                openedButtonShitajiki165.Size = openedButton165.Size;

                assignedButton166.Location = new Point(assignedButton164.Location.X, assignedButton164.Location.Y);
                assignedButton166.Size = assignedButton161.Size;
                lockedButton166.Location = new Point(lockedButton164.Location.X, lockedButton164.Location.Y);
                lockedButton166.Size = lockedButton161.Size;
                openedButton166.Location = new Point(openedButton164.Location.X, openedButton164.Location.Y);
                openedButton166.Size = openedButton161.Size;
                openedButtonShitajiki166.Location = new Point(openedButton164.Location.X, openedButton164.Location.Y);
                openedButtonShitajiki166.Size = openedButton166.Size;

                // InSERTER
                assignedButton196.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton196.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                // The inserters, button 7 and 212 are each measured from their own tray size with
                // the 4LayoutB offsets. Where a size is set, it is copied from 166's small
                // buttons, and 212's small buttons get a point but no size.
                assignedButton196.Size = assignedButton166.Size;
                lockedButton196.Location = new Point(inputTrayButton196.Size.Width + vm.OfsXlockFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                lockedButton196.Size = lockedButton166.Size;
                assignedButton197.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton197.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                assignedButton197.Size = assignedButton196.Size;
                lockedButton197.Location = new Point(inputTrayButton197.Size.Width + vm.OfsXlockFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                lockedButton197.Size = lockedButton196.Size;

                // nakajikiButton gets the same point as assignedButton7, computed again from the
                // same expression.
                assignedButton7.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton7.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                assignedButton7.Size = assignedButton166.Size;
                nakajikiButton.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton7.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                lockedButton7.Location = new Point(inputTrayButton7.Size.Width + vm.OfsXlockFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
                lockedButton7.Size = lockedButton166.Size;

                assignedButton212.Location = new Point(vm.OfsXasgnFromLeft4LayoutB, inputTrayButton212.Size.Height + vm.OfsYasgnFromBottom4LayoutB);
                lockedButton212.Location = new Point(inputTrayButton212.Size.Width + vm.OfsXlockFromRight4LayoutB, vm.OfsYiconsFromTop4LayoutB);
            }

            #endregion
        }
}
}
