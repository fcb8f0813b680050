/*
 * Lays out elements of the two-dimensional ckKey array as six horizontal rows of keys, one method
 * per row. For each key it sets the Canvas left and top attached properties, sometimes the width,
 * and then makes the key visible. Every row starts at left 411 and steps rightwards, mostly by
 * about 25, with wider gaps between groups. Rows 1 to 6 mostly use second index 0 to 5 in turn,
 * and elements with second index 6 or 7 fill other slots across several rows. No element is placed
 * by more than one method, so the six can run in any order, and none of them hides an element.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRIVALIO
{
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Places the top row. Within a group the lefts step by 25, but they jump 49 after the
        /// first key, 37 after the fifth and ninth keys, and 31 before the block at 790, so the row
        /// reads as separate clusters. No width is set here, so every key keeps the width it
        /// already had.
        /// </summary>
        private void SetKeyCoordinates_Row1()
        {
            #region 設定 ckKey 按鍵的位置 Row:1   -----

            // Shared top for every key in this row, so changing this one value moves the whole
            // row. It sits 36 above row 2's 142, a larger gap than the 24 to 26 between the later
            // rows.
            int ckKeyTop = 106;

            // Each key follows the same three steps: left edge, the row's top, then Visible.
            // Canvas.Left and Canvas.Top are attached properties, so they only affect layout when
            // the element's parent is a Canvas. A null element would throw NullReferenceException,
            // and an index past the array bounds throws IndexOutOfRangeException. The array must
            // therefore be filled to at least 12 by 8 before any of these methods runs.
            Canvas.SetLeft(ckKey[0, 0], 411);
            Canvas.SetTop(ckKey[0, 0], ckKeyTop);
            ckKey[0, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 0], 460);
            Canvas.SetTop(ckKey[1, 0], ckKeyTop);
            ckKey[1, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 0], 485);
            Canvas.SetTop(ckKey[2, 0], ckKeyTop);
            ckKey[2, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[3, 0], 510);
            Canvas.SetTop(ckKey[3, 0], ckKeyTop);
            ckKey[3, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[4, 0], 535);
            Canvas.SetTop(ckKey[4, 0], ckKeyTop);
            ckKey[4, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[5, 0], 572);
            Canvas.SetTop(ckKey[5, 0], ckKeyTop);
            ckKey[5, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[6, 0], 597);
            Canvas.SetTop(ckKey[6, 0], ckKeyTop);
            ckKey[6, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[7, 0], 622);
            Canvas.SetTop(ckKey[7, 0], ckKeyTop);
            ckKey[7, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 0], 646);
            Canvas.SetTop(ckKey[8, 0], ckKeyTop);
            ckKey[8, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[9, 0], 683);
            Canvas.SetTop(ckKey[9, 0], ckKeyTop);
            ckKey[9, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[10, 0], 709);
            Canvas.SetTop(ckKey[10, 0], ckKeyTop);
            ckKey[10, 0].Visibility = Visibility.Visible;

            // Elements with second index 6 and 7 are placed between [10,0] and [11,0] on this row.
            // The index pair does not encode screen position, so the mapping can only be read from
            // these assignments, not computed.
            Canvas.SetLeft(ckKey[5, 6], 734);
            Canvas.SetTop(ckKey[5, 6], ckKeyTop);
            ckKey[5, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[5, 7], 759);
            Canvas.SetTop(ckKey[5, 7], ckKeyTop);
            ckKey[5, 7].Visibility = Visibility.Visible;

            // These three keys at 790, 814 and 839 form a separate block to the right of the main
            // row. Rows 2, 3 and 6 use 790, 815 and 840 for the same block, one unit further right
            // for the last two.
            Canvas.SetLeft(ckKey[11, 0], 790);
            Canvas.SetTop(ckKey[11, 0], ckKeyTop);
            ckKey[11, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[11, 1], 814);
            Canvas.SetTop(ckKey[11, 1], ckKeyTop);
            ckKey[11, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[11, 2], 839);
            Canvas.SetTop(ckKey[11, 2], ckKeyTop);
            ckKey[11, 2].Visibility = Visibility.Visible;

            #endregion 設定 ckKey 按鍵的位置 Row:1 -----
        }

        /// <summary>
        /// Second row, 36 below row 1. After [0,1] come the two extra elements [0,6] and [0,7], and
        /// then [1,1] to [10,1] in steps of about 25.
        /// </summary>
        private void SetKeyCoordinates_Row2()
        {
            #region 設定 ckKey 按鍵的位置 Row:2   -----

            int ckKeyTop = 142;

            Canvas.SetLeft(ckKey[0, 1], 411);
            Canvas.SetTop(ckKey[0, 1], ckKeyTop);
            ckKey[0, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[0, 6], 435);
            Canvas.SetTop(ckKey[0, 6], ckKeyTop);
            ckKey[0, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[0, 7], 460);
            Canvas.SetTop(ckKey[0, 7], ckKeyTop);
            ckKey[0, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 1], 485);
            Canvas.SetTop(ckKey[1, 1], ckKeyTop);
            ckKey[1, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 1], 510);
            Canvas.SetTop(ckKey[2, 1], ckKeyTop);
            ckKey[2, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[3, 1], 535);
            Canvas.SetTop(ckKey[3, 1], ckKeyTop);
            ckKey[3, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[4, 1], 560);
            Canvas.SetTop(ckKey[4, 1], ckKeyTop);
            ckKey[4, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[5, 1], 585);
            Canvas.SetTop(ckKey[5, 1], ckKeyTop);
            ckKey[5, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[6, 1], 610);
            Canvas.SetTop(ckKey[6, 1], ckKeyTop);
            ckKey[6, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[7, 1], 633);
            Canvas.SetTop(ckKey[7, 1], ckKeyTop);
            ckKey[7, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 1], 659);
            Canvas.SetTop(ckKey[8, 1], ckKeyTop);
            ckKey[8, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[9, 1], 684);
            Canvas.SetTop(ckKey[9, 1], ckKeyTop);
            ckKey[9, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[10, 1], 709);
            Canvas.SetTop(ckKey[10, 1], ckKeyTop);
            ckKey[10, 1].Visibility = Visibility.Visible;

            // The wider width makes this key span from 732 to 776, leaving a 14-unit gap before
            // the block at 790. Width grows rightward from the left edge, so widening a key keeps
            // its own left value valid. Any key that starts before its new right edge has to be
            // moved.
            ckKey[6, 7].Width = 44;
            Canvas.SetLeft(ckKey[6, 7], 732);
            Canvas.SetTop(ckKey[6, 7], ckKeyTop);
            ckKey[6, 7].Visibility = Visibility.Visible;

            // These take the same 790, 815, 840 block positions as rows 3 and 6.
            Canvas.SetLeft(ckKey[8, 6], 790);
            Canvas.SetTop(ckKey[8, 6], ckKeyTop);
            ckKey[8, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[9, 6], 815);
            Canvas.SetTop(ckKey[9, 6], ckKeyTop);
            ckKey[9, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[11, 6], 840);
            Canvas.SetTop(ckKey[11, 6], ckKeyTop);
            ckKey[11, 6].Visibility = Visibility.Visible;

            #endregion 設定 ckKey 按鍵的位置 Row:2 -----
        }

        /// <summary>
        /// Third row, only 24 below row 2. The larger first gap therefore separates row 1 from all
        /// the rows below it.
        /// </summary>
        private void SetKeyCoordinates_Row3()
        {
            #region 設定 ckKey 按鍵的位置 Row:3   -----

            int ckKeyTop = 166;

            // This key is 30 wide, running from 411 to 441, and the next key starts at 448. That
            // shifts the following lefts by about 13 compared with row 2, whose second key sits at
            // 435.
            ckKey[0, 2].Width = 30;
            Canvas.SetLeft(ckKey[0, 2], 411);
            Canvas.SetTop(ckKey[0, 2], ckKeyTop);
            ckKey[0, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 6], 448);
            Canvas.SetTop(ckKey[1, 6], ckKeyTop);
            ckKey[1, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 7], 472);
            Canvas.SetTop(ckKey[1, 7], ckKeyTop);
            ckKey[1, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 2], 498);
            Canvas.SetTop(ckKey[1, 2], ckKeyTop);
            ckKey[1, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 2], 523);
            Canvas.SetTop(ckKey[2, 2], ckKeyTop);
            ckKey[2, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[3, 2], 546);
            Canvas.SetTop(ckKey[3, 2], ckKeyTop);
            ckKey[3, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[4, 2], 571);
            Canvas.SetTop(ckKey[4, 2], ckKeyTop);
            ckKey[4, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[5, 2], 596);
            Canvas.SetTop(ckKey[5, 2], ckKeyTop);
            ckKey[5, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[6, 2], 621);
            Canvas.SetTop(ckKey[6, 2], ckKeyTop);
            ckKey[6, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[7, 2], 645);
            Canvas.SetTop(ckKey[7, 2], ckKeyTop);
            ckKey[7, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 2], 671);
            Canvas.SetTop(ckKey[8, 2], ckKeyTop);
            ckKey[8, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[9, 2], 697);
            Canvas.SetTop(ckKey[9, 2], ckKeyTop);
            ckKey[9, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[10, 2], 722);
            Canvas.SetTop(ckKey[10, 2], ckKeyTop);
            ckKey[10, 2].Visibility = Visibility.Visible;

            // This key is 31 wide, from 743 to 774, so it stays clear of the block starting at
            // 790.
            ckKey[7, 6].Width = 31;
            Canvas.SetLeft(ckKey[7, 6], 743);
            Canvas.SetTop(ckKey[7, 6], ckKeyTop);
            ckKey[7, 6].Visibility = Visibility.Visible;

            // These are the second-index-7 partners of the elements that row 2 placed at the same
            // three lefts with second index 6.
            Canvas.SetLeft(ckKey[8, 7], 790);
            Canvas.SetTop(ckKey[8, 7], ckKeyTop);
            ckKey[8, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[9, 7], 815);
            Canvas.SetTop(ckKey[9, 7], ckKeyTop);
            ckKey[9, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[11, 7], 840);
            Canvas.SetTop(ckKey[11, 7], ckKeyTop);
            ckKey[11, 7].Visibility = Visibility.Visible;

            #endregion 設定 ckKey 按鍵的位置 Row:3 -----
        }

        /// <summary>
        /// Fourth row, 26 below row 3. It places nothing in the right-hand block, and its last key
        /// ends at 778.
        /// </summary>
        private void SetKeyCoordinates_Row4()
        {
            #region 設定 ckKey 按鍵的位置 Row:4   -----

            int ckKeyTop = 192;

            // This key is 36 wide, from 411 to 447, with the next key at 453. The first key of
            // rows 3, 4 and 5 grows from 30 to 36 to 50 wide, pushing the rest of each row further
            // right.
            ckKey[0, 3].Width = 36;
            Canvas.SetLeft(ckKey[0, 3], 411);
            Canvas.SetTop(ckKey[0, 3], ckKeyTop);
            ckKey[0, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 6], 453);
            Canvas.SetTop(ckKey[2, 6], ckKeyTop);
            ckKey[2, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 7], 478);
            Canvas.SetTop(ckKey[2, 7], ckKeyTop);
            ckKey[2, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 3], 504);
            Canvas.SetTop(ckKey[1, 3], ckKeyTop);
            ckKey[1, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 3], 527);
            Canvas.SetTop(ckKey[2, 3], ckKeyTop);
            ckKey[2, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[3, 3], 553);
            Canvas.SetTop(ckKey[3, 3], ckKeyTop);
            ckKey[3, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[4, 3], 578);
            Canvas.SetTop(ckKey[4, 3], ckKeyTop);
            ckKey[4, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[5, 3], 602);
            Canvas.SetTop(ckKey[5, 3], ckKeyTop);
            ckKey[5, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[6, 3], 627);
            Canvas.SetTop(ckKey[6, 3], ckKeyTop);
            ckKey[6, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[7, 3], 652);
            Canvas.SetTop(ckKey[7, 3], ckKeyTop);
            ckKey[7, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 3], 677);
            Canvas.SetTop(ckKey[8, 3], ckKeyTop);
            ckKey[8, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[9, 3], 703);
            Canvas.SetTop(ckKey[9, 3], ckKeyTop);
            ckKey[9, 3].Visibility = Visibility.Visible;

            // This is the only element here whose height and style are changed, as well as its
            // width, which runs from 728 to 778. FindResource throws if no resource with this key
            // can be found for the control. The as cast yields null when the found resource is not
            // a Style, and assigning null leaves the element with no explicit style.
            ckKey[7, 7].Width = 50;
            ckKey[7, 7].Height = 17;
            ckKey[7, 7].Style = this.FindResource("CheckBoxStyle_14x17_Custom_Rectangle") as System.Windows.Style;
            Canvas.SetLeft(ckKey[7, 7], 728);
            Canvas.SetTop(ckKey[7, 7], ckKeyTop);
            ckKey[7, 7].Visibility = Visibility.Visible;

            #endregion 設定 ckKey 按鍵的位置 Row:4 -----
        }

        /// <summary>
        /// Fifth row, 25 below row 4. [1,4] and [1,5] sit side by side at 490 and 516, so two
        /// elements with the same first index can share a row.
        /// </summary>
        private void SetKeyCoordinates_Row5()
        {
            #region 設定 ckKey 按鍵的位置 Row:5   -----

            int ckKeyTop = 217;

            // This key is 50 wide, from 411 to 461, and the next key starts at 466.
            ckKey[0, 4].Width = 50;
            Canvas.SetLeft(ckKey[0, 4], 411);
            Canvas.SetTop(ckKey[0, 4], ckKeyTop);
            ckKey[0, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[3, 7], 466);
            Canvas.SetTop(ckKey[3, 7], ckKeyTop);
            ckKey[3, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 4], 490);
            Canvas.SetTop(ckKey[1, 4], ckKeyTop);
            ckKey[1, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[1, 5], 516);
            Canvas.SetTop(ckKey[1, 5], ckKeyTop);
            ckKey[1, 5].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[2, 4], 540);
            Canvas.SetTop(ckKey[2, 4], ckKeyTop);
            ckKey[2, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[3, 4], 565);
            Canvas.SetTop(ckKey[3, 4], ckKeyTop);
            ckKey[3, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[4, 4], 590);
            Canvas.SetTop(ckKey[4, 4], ckKeyTop);
            ckKey[4, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[5, 4], 614);
            Canvas.SetTop(ckKey[5, 4], ckKeyTop);
            ckKey[5, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[6, 4], 640);
            Canvas.SetTop(ckKey[6, 4], ckKeyTop);
            ckKey[6, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[7, 4], 665);
            Canvas.SetTop(ckKey[7, 4], ckKeyTop);
            ckKey[7, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 4], 690);
            Canvas.SetTop(ckKey[8, 4], ckKeyTop);
            ckKey[8, 4].Visibility = Visibility.Visible;

            // This key is 62 wide, from 718 to 780. The next placed key is at 815, with nothing at
            // 790, so only the middle slot of this row's right-hand block is filled.
            ckKey[10, 4].Width = 62;
            Canvas.SetLeft(ckKey[10, 4], 718);
            Canvas.SetTop(ckKey[10, 4], ckKeyTop);
            ckKey[10, 4].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[10, 7], 815);
            Canvas.SetTop(ckKey[10, 7], ckKeyTop);
            ckKey[10, 7].Visibility = Visibility.Visible;

            #endregion 設定 ckKey 按鍵的位置 Row:5 -----
        }

        /// <summary>
        /// Sixth row, 26 below row 5. Almost every key here gets an explicit width of 23 to 25,
        /// except the one wide key. The lefts are spaced about 27 to 33 apart rather than 25,
        /// leaving gaps of 3 to 10 between key edges. For example, 411 plus width 24 ends at 435,
        /// and the next key starts at 445.
        /// </summary>
        private void SetKeyCoordinates_Row6()
        {
            #region 設定 ckKey 按鍵的位置 Row:6   -----

            // Last row's top. With no further rows, this is the lowest position any of these
            // methods assigns.
            int ckKeyTop = 243;

            ckKey[0, 5].Width = 24;
            Canvas.SetLeft(ckKey[0, 5], 411);
            Canvas.SetTop(ckKey[0, 5], ckKeyTop);
            ckKey[0, 5].Visibility = Visibility.Visible;

            ckKey[4, 6].Width = 24;
            Canvas.SetLeft(ckKey[4, 6], 445);
            Canvas.SetTop(ckKey[4, 6], ckKeyTop);
            ckKey[4, 6].Visibility = Visibility.Visible;

            ckKey[4, 7].Width = 24;
            Canvas.SetLeft(ckKey[4, 7], 475);
            Canvas.SetTop(ckKey[4, 7], ckKeyTop);
            ckKey[4, 7].Visibility = Visibility.Visible;

            // This is the widest key: 153 units, from 502 to 655, leaving a 3-unit gap before
            // [7,5] at 658. Changing this width means shifting every left value after it.
            ckKey[3, 5].Width = 153;
            Canvas.SetLeft(ckKey[3, 5], 502);
            Canvas.SetTop(ckKey[3, 5], ckKeyTop);
            ckKey[3, 5].Visibility = Visibility.Visible;

            // From here the four keys of widths 25, 24, 23 and 23 leave 8-unit gaps between them.
            // The last one ends at 777, before the block at 790.
            ckKey[7, 5].Width = 25;
            Canvas.SetLeft(ckKey[7, 5], 658);
            Canvas.SetTop(ckKey[7, 5], ckKeyTop);
            ckKey[7, 5].Visibility = Visibility.Visible;

            ckKey[8, 5].Width = 24;
            Canvas.SetLeft(ckKey[8, 5], 691);
            Canvas.SetTop(ckKey[8, 5], ckKeyTop);
            ckKey[8, 5].Visibility = Visibility.Visible;

            ckKey[9, 5].Width = 23;
            Canvas.SetLeft(ckKey[9, 5], 723);
            Canvas.SetTop(ckKey[9, 5], ckKeyTop);
            ckKey[9, 5].Visibility = Visibility.Visible;

            ckKey[10, 5].Width = 23;
            Canvas.SetLeft(ckKey[10, 5], 754);
            Canvas.SetTop(ckKey[10, 5], ckKeyTop);
            ckKey[10, 5].Visibility = Visibility.Visible;

            // This is the right-hand block again at 790, 815 and 840. With [11,5] and [11,4] here,
            // elements with second index 4 or 5 appear both in this row and in row 5.
            Canvas.SetLeft(ckKey[10, 6], 790);
            Canvas.SetTop(ckKey[10, 6], ckKeyTop);
            ckKey[10, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[11, 5], 815);
            Canvas.SetTop(ckKey[11, 5], ckKeyTop);
            ckKey[11, 5].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[11, 4], 840);
            Canvas.SetTop(ckKey[11, 4], ckKeyTop);
            ckKey[11, 4].Visibility = Visibility.Visible;

            #endregion 設定 ckKey 按鍵的位置 Row:6 -----
        }
    }
}
