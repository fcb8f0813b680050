/*
 * Lays out a grid of checkbox controls, held in the two-dimensional ckKey array, on a Canvas in
 * rows. Each row method has one fixed vertical offset for its row and places a chosen set of ckKey
 * entries at hard-coded left offsets. It makes them visible and, for some, overwrites Width,
 * Height or Style. The array indices do not follow screen order, so each entry's position comes
 * only from the literal passed to Canvas.SetLeft. All six methods only read ckKey and mutate the
 * controls it holds, so ckKey must already be filled with non-null controls before any of them
 * runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        #region Strix 17 CoordinatesSettings
        /// <summary>
        /// Places the first and topmost row. The Canvas.SetLeft and SetTop attached values only
        /// take effect while each control is a child of a Canvas. The blank lines split the row
        /// into horizontal groups: steps inside a group are about 25 units (460, 485, 510, 535),
        /// while the jump between groups is larger (535 to 572 is 37).
        /// </summary>
        private void SetKeyCoordinates_Row1_105()
        {
            // Row 1 sits 36 units above row 2 (105 versus 141), while the later rows are only 24
            // to 27 apart, which leaves a wider gap under this row.
            int top = 105;

            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 0], 408); System.Windows.Controls.Canvas.SetTop(ckKey[0, 0], top); ckKey[0, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 0], 460); System.Windows.Controls.Canvas.SetTop(ckKey[1, 0], top); ckKey[1, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 0], 485); System.Windows.Controls.Canvas.SetTop(ckKey[2, 0], top); ckKey[2, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 0], 510); System.Windows.Controls.Canvas.SetTop(ckKey[3, 0], top); ckKey[3, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 0], 535); System.Windows.Controls.Canvas.SetTop(ckKey[4, 0], top); ckKey[4, 0].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 0], 572); System.Windows.Controls.Canvas.SetTop(ckKey[5, 0], top); ckKey[5, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[6, 0], 597); System.Windows.Controls.Canvas.SetTop(ckKey[6, 0], top); ckKey[6, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 0], 622); System.Windows.Controls.Canvas.SetTop(ckKey[7, 0], top); ckKey[7, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 0], 646); System.Windows.Controls.Canvas.SetTop(ckKey[8, 0], top); ckKey[8, 0].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 0], 683); System.Windows.Controls.Canvas.SetTop(ckKey[9, 0], top); ckKey[9, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 0], 709); System.Windows.Controls.Canvas.SetTop(ckKey[10, 0], top); ckKey[10, 0].Visibility = Visibility.Visible;
            // ckKey[5, 6] and ckKey[5, 7] fall between ckKey[10, 0] and ckKey[11, 0] on screen, so
            // the first index is not a left-to-right order. Moving one entry means changing its
            // literal here, not its index.
            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 6], 734); System.Windows.Controls.Canvas.SetTop(ckKey[5, 6], top); ckKey[5, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 7], 759); System.Windows.Controls.Canvas.SetTop(ckKey[5, 7], top); ckKey[5, 7].Visibility = Visibility.Visible;
            // The left offsets 791, 817 and 842 recur in rows 1, 2, 3 and (with 792) row 6, and
            // keep a right-hand column aligned from row to row. Changing one without the others
            // breaks that alignment.
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 0], 791); System.Windows.Controls.Canvas.SetTop(ckKey[11, 0], top); ckKey[11, 0].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 1], 817); System.Windows.Controls.Canvas.SetTop(ckKey[11, 1], top); ckKey[11, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 2], 842); System.Windows.Controls.Canvas.SetTop(ckKey[11, 2], top); ckKey[11, 2].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Places the second row at top 141. Like the other row methods it only sets values and
        /// makes entries Visible, so calling it again is harmless but hides nothing placed earlier.
        /// </summary>
        private void SetKeyCoordinates_Row2_105()
        {
            int top = 141;

            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 1], 411); System.Windows.Controls.Canvas.SetTop(ckKey[0, 1], top); ckKey[0, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 6], 435); System.Windows.Controls.Canvas.SetTop(ckKey[0, 6], top); ckKey[0, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 7], 460); System.Windows.Controls.Canvas.SetTop(ckKey[0, 7], top); ckKey[0, 7].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 1], 485); System.Windows.Controls.Canvas.SetTop(ckKey[1, 1], top); ckKey[1, 1].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 1], 510); System.Windows.Controls.Canvas.SetTop(ckKey[2, 1], top); ckKey[2, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 1], 535); System.Windows.Controls.Canvas.SetTop(ckKey[3, 1], top); ckKey[3, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 1], 560); System.Windows.Controls.Canvas.SetTop(ckKey[4, 1], top); ckKey[4, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 1], 585); System.Windows.Controls.Canvas.SetTop(ckKey[5, 1], top); ckKey[5, 1].Visibility = Visibility.Visible;
            
            System.Windows.Controls.Canvas.SetLeft(ckKey[6, 1], 610); System.Windows.Controls.Canvas.SetTop(ckKey[6, 1], top); ckKey[6, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 1], 633); System.Windows.Controls.Canvas.SetTop(ckKey[7, 1], top); ckKey[7, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 1], 659); System.Windows.Controls.Canvas.SetTop(ckKey[8, 1], top); ckKey[8, 1].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 1], 684); System.Windows.Controls.Canvas.SetTop(ckKey[9, 1], top); ckKey[9, 1].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 1], 709); System.Windows.Controls.Canvas.SetTop(ckKey[10, 1], top); ckKey[10, 1].Visibility = Visibility.Visible;
            // The 44 width is assigned directly on the shared control and never reset in these
            // methods. With Left 732, the control ends at 776, which still leaves room before the
            // next entry at 791.
            ckKey[6, 7].Width = 44;
            System.Windows.Controls.Canvas.SetLeft(ckKey[6, 7], 732); System.Windows.Controls.Canvas.SetTop(ckKey[6, 7], top); ckKey[6, 7].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 6], 791); System.Windows.Controls.Canvas.SetTop(ckKey[8, 6], top); ckKey[8, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 6], 817); System.Windows.Controls.Canvas.SetTop(ckKey[9, 6], top); ckKey[9, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 6], 842); System.Windows.Controls.Canvas.SetTop(ckKey[11, 6], top); ckKey[11, 6].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Places the third row at top 165. This row holds the one entry whose height and style are
        /// changed.
        /// </summary>
        private void SetKeyCoordinates_Row3_105()
        {
            int top = 165;

            // The 30 width ends this control at 411 + 30 = 441, just short of the next Left at
            // 448. Widening it past 37 would overlap ckKey[1, 6].
            ckKey[0, 2].Width = 30;
            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 2], 411); System.Windows.Controls.Canvas.SetTop(ckKey[0, 2], top); ckKey[0, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 6], 448); System.Windows.Controls.Canvas.SetTop(ckKey[1, 6], top); ckKey[1, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 7], 472); System.Windows.Controls.Canvas.SetTop(ckKey[1, 7], top); ckKey[1, 7].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 2], 498); System.Windows.Controls.Canvas.SetTop(ckKey[1, 2], top); ckKey[1, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 2], 523); System.Windows.Controls.Canvas.SetTop(ckKey[2, 2], top); ckKey[2, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 2], 546); System.Windows.Controls.Canvas.SetTop(ckKey[3, 2], top); ckKey[3, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 2], 571); System.Windows.Controls.Canvas.SetTop(ckKey[4, 2], top); ckKey[4, 2].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 2], 596); System.Windows.Controls.Canvas.SetTop(ckKey[5, 2], top); ckKey[5, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[6, 2], 621); System.Windows.Controls.Canvas.SetTop(ckKey[6, 2], top); ckKey[6, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 2], 645); System.Windows.Controls.Canvas.SetTop(ckKey[7, 2], top); ckKey[7, 2].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 2], 671); System.Windows.Controls.Canvas.SetTop(ckKey[8, 2], top); ckKey[8, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 2], 699); System.Windows.Controls.Canvas.SetTop(ckKey[9, 2], top); ckKey[9, 2].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 2], 722); System.Windows.Controls.Canvas.SetTop(ckKey[10, 2], top); ckKey[10, 2].Visibility = Visibility.Visible;

            // At Height 44 this control spans 165 to 209 vertically, down past row 4's top of 191.
            // Row 4 starts no control at or right of left 744, so nothing there is placed on top
            // of it.
            ckKey[7, 7].Width = 28;
            ckKey[7, 7].Height = 44;
            // FindResource throws if the key is not found in this control's resource lookup chain.
            // If the resource exists but is not a Style, the as cast gives null and the control
            // falls back to its default style.
            ckKey[7, 7].Style = this.FindResource("CheckBoxStyle_14x17_Custom_Rectangle_105Key_Enter") as Style;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 7], 744); System.Windows.Controls.Canvas.SetTop(ckKey[7, 7], top); ckKey[7, 7].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 7], 791); System.Windows.Controls.Canvas.SetTop(ckKey[8, 7], top); ckKey[8, 7].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 7], 817); System.Windows.Controls.Canvas.SetTop(ckKey[9, 7], top); ckKey[9, 7].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 7], 842); System.Windows.Controls.Canvas.SetTop(ckKey[11, 7], top); ckKey[11, 7].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Places the fourth row at top 191. No entries are set at lefts 791 to 842 in this row,
        /// which keeps that space clear.
        /// </summary>
        private void SetKeyCoordinates_Row4_105()
        {
            int top = 191;

            // Width 36 from left 411 ends at 447, six units before ckKey[2, 6] at 453. Each
            // explicit width in these methods is sized this way to stop short of the next Left in
            // its row.
            ckKey[0, 3].Width = 36;
            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 3], 411); System.Windows.Controls.Canvas.SetTop(ckKey[0, 3], top); ckKey[0, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 6], 453); System.Windows.Controls.Canvas.SetTop(ckKey[2, 6], top); ckKey[2, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 7], 475); System.Windows.Controls.Canvas.SetTop(ckKey[2, 7], top); ckKey[2, 7].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 3], 504); System.Windows.Controls.Canvas.SetTop(ckKey[1, 3], top); ckKey[1, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 3], 527); System.Windows.Controls.Canvas.SetTop(ckKey[2, 3], top); ckKey[2, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 3], 553); System.Windows.Controls.Canvas.SetTop(ckKey[3, 3], top); ckKey[3, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 3], 578); System.Windows.Controls.Canvas.SetTop(ckKey[4, 3], top); ckKey[4, 3].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 3], 602); System.Windows.Controls.Canvas.SetTop(ckKey[5, 3], top); ckKey[5, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[6, 3], 627); System.Windows.Controls.Canvas.SetTop(ckKey[6, 3], top); ckKey[6, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 3], 652); System.Windows.Controls.Canvas.SetTop(ckKey[7, 3], top); ckKey[7, 3].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 3], 677); System.Windows.Controls.Canvas.SetTop(ckKey[8, 3], top); ckKey[8, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 3], 703); System.Windows.Controls.Canvas.SetTop(ckKey[9, 3], top); ckKey[9, 3].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 3], 728); System.Windows.Controls.Canvas.SetTop(ckKey[10, 3], top); ckKey[10, 3].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Places the fifth row at top 216. The controls here are not spread evenly, so each Left
        /// is set on its own.
        /// </summary>
        private void SetKeyCoordinates_Row5_105()
        {
            int top = 216;

            // Width 24 from left 409 ends at 433, leaving room before ckKey[3, 6] at 442.
            ckKey[0, 4].Width = 24;
            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 4], 409); System.Windows.Controls.Canvas.SetTop(ckKey[0, 4], top); ckKey[0, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 6], 442); System.Windows.Controls.Canvas.SetTop(ckKey[3, 6], top); ckKey[3, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 7], 465); System.Windows.Controls.Canvas.SetTop(ckKey[3, 7], top); ckKey[3, 7].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 4], 493); System.Windows.Controls.Canvas.SetTop(ckKey[1, 4], top); ckKey[1, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[1, 5], 518); System.Windows.Controls.Canvas.SetTop(ckKey[1, 5], top); ckKey[1, 5].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[2, 4], 541); System.Windows.Controls.Canvas.SetTop(ckKey[2, 4], top); ckKey[2, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 4], 566); System.Windows.Controls.Canvas.SetTop(ckKey[3, 4], top); ckKey[3, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 4], 591); System.Windows.Controls.Canvas.SetTop(ckKey[4, 4], top); ckKey[4, 4].Visibility = Visibility.Visible;

            System.Windows.Controls.Canvas.SetLeft(ckKey[5, 4], 616); System.Windows.Controls.Canvas.SetTop(ckKey[5, 4], top); ckKey[5, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[6, 4], 640); System.Windows.Controls.Canvas.SetTop(ckKey[6, 4], top); ckKey[6, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 4], 666); System.Windows.Controls.Canvas.SetTop(ckKey[7, 4], top); ckKey[7, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 4], 694); System.Windows.Controls.Canvas.SetTop(ckKey[8, 4], top); ckKey[8, 4].Visibility = Visibility.Visible;
            // Width 62 makes this control span 717 to 779. The row then places nothing else until
            // ckKey[10, 7] at 817, unlike rows 3 and 6, which also use 791 and 842.
            ckKey[10, 4].Width = 62;
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 4], 717); System.Windows.Controls.Canvas.SetTop(ckKey[10, 4], top); ckKey[10, 4].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 7], 817); System.Windows.Controls.Canvas.SetTop(ckKey[10, 7], top); ckKey[10, 7].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Places the sixth and bottom row at top 243. Most entries here get an explicit width,
        /// since their spacing differs from the roughly 25-unit step of the other rows.
        /// </summary>
        private void SetKeyCoordinates_Row6_105()
        {
            int top = 243;

            ckKey[0, 5].Width = 25;
            System.Windows.Controls.Canvas.SetLeft(ckKey[0, 5], 411); System.Windows.Controls.Canvas.SetTop(ckKey[0, 5], top); ckKey[0, 5].Visibility = Visibility.Visible;
            // The 23 widths end these two controls at 468 and 498, just before the next Lefts of
            // 475 and 502.
            ckKey[4, 6].Width = 23;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 6], 445); System.Windows.Controls.Canvas.SetTop(ckKey[4, 6], top); ckKey[4, 6].Visibility = Visibility.Visible;
            ckKey[4, 7].Width = 23;
            System.Windows.Controls.Canvas.SetLeft(ckKey[4, 7], 475); System.Windows.Controls.Canvas.SetTop(ckKey[4, 7], top); ckKey[4, 7].Visibility = Visibility.Visible;

            // Width 153 makes this control run from 502 to 655, three units short of ckKey[7, 5]
            // at 658.
            ckKey[3, 5].Width = 153;
            System.Windows.Controls.Canvas.SetLeft(ckKey[3, 5], 502); System.Windows.Controls.Canvas.SetTop(ckKey[3, 5], top); ckKey[3, 5].Visibility = Visibility.Visible;
            // Each of these widths (26, 25, 24, 24) keeps its control clear of the next Left. For
            // example, 658 + 26 = 684, which ends before 691.
            ckKey[7, 5].Width = 26;
            System.Windows.Controls.Canvas.SetLeft(ckKey[7, 5], 658); System.Windows.Controls.Canvas.SetTop(ckKey[7, 5], top); ckKey[7, 5].Visibility = Visibility.Visible;
            ckKey[8, 5].Width = 25;
            System.Windows.Controls.Canvas.SetLeft(ckKey[8, 5], 691); System.Windows.Controls.Canvas.SetTop(ckKey[8, 5], top); ckKey[8, 5].Visibility = Visibility.Visible;
            ckKey[9, 5].Width = 24;
            System.Windows.Controls.Canvas.SetLeft(ckKey[9, 5], 723); System.Windows.Controls.Canvas.SetTop(ckKey[9, 5], top); ckKey[9, 5].Visibility = Visibility.Visible;
            ckKey[10, 5].Width = 24;
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 5], 754); System.Windows.Controls.Canvas.SetTop(ckKey[10, 5], top); ckKey[10, 5].Visibility = Visibility.Visible;
            // This uses 792 where rows 1 to 3 use 791 for the same column.
            System.Windows.Controls.Canvas.SetLeft(ckKey[10, 6], 792); System.Windows.Controls.Canvas.SetTop(ckKey[10, 6], top); ckKey[10, 6].Visibility = Visibility.Visible;
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 5], 817); System.Windows.Controls.Canvas.SetTop(ckKey[11, 5], top); ckKey[11, 5].Visibility = Visibility.Visible;
            // Not every ckKey entry is placed by these methods; for example ckKey[11, 3] and
            // ckKey[9, 4] never appear. Entries left out keep whatever position and visibility
            // they had before.
            System.Windows.Controls.Canvas.SetLeft(ckKey[11, 4], 842); System.Windows.Controls.Canvas.SetTop(ckKey[11, 4], top); ckKey[11, 4].Visibility = Visibility.Visible;
        }
        #endregion
    }
}
