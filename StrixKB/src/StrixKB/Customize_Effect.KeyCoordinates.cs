/*
 * Lays out the ckKey elements of Customize_Effect as six horizontal rows on a Canvas, with one
 * method per row. Each method gives its elements fixed Canvas.Left and Canvas.Top values and makes
 * them visible. Every method starts at left 411 and moves right by adding a hand-chosen step to a
 * running iLeft before each placement, so an element's position is the sum of all earlier steps in
 * that row. Some elements also get a fixed Width, and one also gets a Height and a Style looked up
 * from resources. The methods share only the ckKey array, whose slots must already hold elements
 * that are children of a Canvas, and the six rows touch disjoint slots.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        #region "Row1"
        /// <summary>
        /// Places the top row. The compound assignment inside each call runs before the call, so
        /// with iLeft at 411 ckKey[1, 0] lands at 411 + 49 = 460 and the next element at 485. The
        /// larger steps of 37 and 31 open visible gaps between groups, and the last three elements
        /// end at 790, 814 and 839.
        /// </summary>
        private void SetKeyCoordinates_Row1()
        {
            // Every row method starts from this same x, so the leftmost elements of all six rows
            // line up; changing it here shifts only this row.
            int iLeft = 411;
            // Row tops run 106, 142, 166, 192, 217 and 243 across the six methods, so the 36-pixel
            // gap below this row is wider than the roughly 25-pixel gaps between the others.
            int iTopPlus = 106;

            Canvas.SetLeft(ckKey[0, 0], iLeft); Canvas.SetTop(ckKey[0, 0], iTopPlus); ckKey[0, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 0], iLeft += 49); Canvas.SetTop(ckKey[1, 0], iTopPlus); ckKey[1, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 0], iLeft += 25); Canvas.SetTop(ckKey[2, 0], iTopPlus); ckKey[2, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 0], iLeft += 25); Canvas.SetTop(ckKey[3, 0], iTopPlus); ckKey[3, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 0], iLeft += 25); Canvas.SetTop(ckKey[4, 0], iTopPlus); ckKey[4, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 0], iLeft += 37); Canvas.SetTop(ckKey[5, 0], iTopPlus); ckKey[5, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 0], iLeft += 25); Canvas.SetTop(ckKey[6, 0], iTopPlus); ckKey[6, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 0], iLeft += 25); Canvas.SetTop(ckKey[7, 0], iTopPlus); ckKey[7, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 0], iLeft += 24); Canvas.SetTop(ckKey[8, 0], iTopPlus); ckKey[8, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 0], iLeft += 37); Canvas.SetTop(ckKey[9, 0], iTopPlus); ckKey[9, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 0], iLeft += 26); Canvas.SetTop(ckKey[10, 0], iTopPlus); ckKey[10, 0].Visibility = Visibility.Visible;

            // These two slots use second index 6 and 7 rather than 0, so array position does not
            // follow screen order; the placement sequence in these methods is the only mapping
            // from slot to location.
            Canvas.SetLeft(ckKey[5, 6], iLeft += 25); Canvas.SetTop(ckKey[5, 6], iTopPlus); ckKey[5, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 7], iLeft += 25); Canvas.SetTop(ckKey[5, 7], iTopPlus); ckKey[5, 7].Visibility = Visibility.Visible;

            // The step of 31 lands at 790, the same x later reached by ckKey[8, 6], ckKey[8, 7]
            // and ckKey[10, 6], which keeps that right-hand group in columns.
            Canvas.SetLeft(ckKey[11, 0], iLeft += 31); Canvas.SetTop(ckKey[11, 0], iTopPlus); ckKey[11, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 1], iLeft += 24); Canvas.SetTop(ckKey[11, 1], iTopPlus); ckKey[11, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 2], iLeft += 25); Canvas.SetTop(ckKey[11, 2], iTopPlus); ckKey[11, 2].Visibility = Visibility.Visible;
        }
        #endregion

        #region "Row2"
        /// <summary>
        /// Places the second row at top 142, mostly in 25-pixel steps, tracing 411, 435, 460 and so
        /// on up to 709 for ckKey[10, 1].
        /// </summary>
        private void SetKeyCoordinates_Row2()
        {
            int iLeft = 411;
            int iTopPlus = 142;

            Canvas.SetLeft(ckKey[0, 1], iLeft); Canvas.SetTop(ckKey[0, 1], iTopPlus); ckKey[0, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[0, 6], iLeft += 24); Canvas.SetTop(ckKey[0, 6], iTopPlus); ckKey[0, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[0, 7], iLeft += 25); Canvas.SetTop(ckKey[0, 7], iTopPlus); ckKey[0, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 1], iLeft += 25); Canvas.SetTop(ckKey[1, 1], iTopPlus); ckKey[1, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 1], iLeft += 25); Canvas.SetTop(ckKey[2, 1], iTopPlus); ckKey[2, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 1], iLeft += 25); Canvas.SetTop(ckKey[3, 1], iTopPlus); ckKey[3, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 1], iLeft += 25); Canvas.SetTop(ckKey[4, 1], iTopPlus); ckKey[4, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 1], iLeft += 25); Canvas.SetTop(ckKey[5, 1], iTopPlus); ckKey[5, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 1], iLeft += 25); Canvas.SetTop(ckKey[6, 1], iTopPlus); ckKey[6, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 1], iLeft += 23); Canvas.SetTop(ckKey[7, 1], iTopPlus); ckKey[7, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 1], iLeft += 26); Canvas.SetTop(ckKey[8, 1], iTopPlus); ckKey[8, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 1], iLeft += 25); Canvas.SetTop(ckKey[9, 1], iTopPlus); ckKey[9, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 1], iLeft += 25); Canvas.SetTop(ckKey[10, 1], iTopPlus); ckKey[10, 1].Visibility = Visibility.Visible;

            // A width never feeds into iLeft, so the step after a widened element is chosen by
            // hand to clear it. Here 732 + 44 ends at 776, and the next step of 58 puts ckKey[8,
            // 6] at 790. Changing this width means adjusting that step as well.
            ckKey[6, 7].Width = 44;
            Canvas.SetLeft(ckKey[6, 7], iLeft += 23); Canvas.SetTop(ckKey[6, 7], iTopPlus); ckKey[6, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 6], iLeft += 58); Canvas.SetTop(ckKey[8, 6], iTopPlus); ckKey[8, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 6], iLeft += 25); Canvas.SetTop(ckKey[9, 6], iTopPlus); ckKey[9, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 6], iLeft += 25); Canvas.SetTop(ckKey[11, 6], iTopPlus); ckKey[11, 6].Visibility = Visibility.Visible;
        }
        #endregion

        #region "Row3"
        /// <summary>
        /// Places the third row at top 166. The 30-wide first element at 411 ends at 441, and the
        /// step of 37 starts the next one at 448.
        /// </summary>
        private void SetKeyCoordinates_Row3()
        {
            int iLeft = 411;
            int iTopPlus = 166;

            ckKey[0, 2].Width = 30;
            Canvas.SetLeft(ckKey[0, 2], iLeft); Canvas.SetTop(ckKey[0, 2], iTopPlus); ckKey[0, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 6], iLeft += 37); Canvas.SetTop(ckKey[1, 6], iTopPlus); ckKey[1, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 7], iLeft += 24); Canvas.SetTop(ckKey[1, 7], iTopPlus); ckKey[1, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 2], iLeft += 26); Canvas.SetTop(ckKey[1, 2], iTopPlus); ckKey[1, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 2], iLeft += 25); Canvas.SetTop(ckKey[2, 2], iTopPlus); ckKey[2, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 2], iLeft += 23); Canvas.SetTop(ckKey[3, 2], iTopPlus); ckKey[3, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 2], iLeft += 25); Canvas.SetTop(ckKey[4, 2], iTopPlus); ckKey[4, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 2], iLeft += 25); Canvas.SetTop(ckKey[5, 2], iTopPlus); ckKey[5, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 2], iLeft += 25); Canvas.SetTop(ckKey[6, 2], iTopPlus); ckKey[6, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 2], iLeft += 24); Canvas.SetTop(ckKey[7, 2], iTopPlus); ckKey[7, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 2], iLeft += 26); Canvas.SetTop(ckKey[8, 2], iTopPlus); ckKey[8, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 2], iLeft += 26); Canvas.SetTop(ckKey[9, 2], iTopPlus); ckKey[9, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 2], iLeft += 25); Canvas.SetTop(ckKey[10, 2], iTopPlus); ckKey[10, 2].Visibility = Visibility.Visible;

            // Placed at 722 + 21 = 743 and 31 wide, this element ends at 774; the following step
            // of 47 brings ckKey[8, 7] back to the 790 column shared with the rows above.
            ckKey[7, 6].Width = 31;
            Canvas.SetLeft(ckKey[7, 6], iLeft += 21); Canvas.SetTop(ckKey[7, 6], iTopPlus); ckKey[7, 6].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 7], iLeft += 47); Canvas.SetTop(ckKey[8, 7], iTopPlus); ckKey[8, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 7], iLeft += 25); Canvas.SetTop(ckKey[9, 7], iTopPlus); ckKey[9, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 7], iLeft += 25); Canvas.SetTop(ckKey[11, 7], iTopPlus); ckKey[11, 7].Visibility = Visibility.Visible;
        }
        #endregion

        #region "Row4"
        /// <summary>
        /// Places the fourth row at top 192. Unlike rows one to three, it ends with a single wider
        /// element and has nothing in the 790 to 840 columns.
        /// </summary>
        private void SetKeyCoordinates_Row4()
        {
            int iLeft = 411;
            int iTopPlus = 192;

            ckKey[0, 3].Width = 36;
            Canvas.SetLeft(ckKey[0, 3], iLeft); Canvas.SetTop(ckKey[0, 3], iTopPlus); ckKey[0, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 6], iLeft += 42); Canvas.SetTop(ckKey[2, 6], iTopPlus); ckKey[2, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 7], iLeft += 25); Canvas.SetTop(ckKey[2, 7], iTopPlus); ckKey[2, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 3], iLeft += 26); Canvas.SetTop(ckKey[1, 3], iTopPlus); ckKey[1, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 3], iLeft += 23); Canvas.SetTop(ckKey[2, 3], iTopPlus); ckKey[2, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 3], iLeft += 26); Canvas.SetTop(ckKey[3, 3], iTopPlus); ckKey[3, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 3], iLeft += 25); Canvas.SetTop(ckKey[4, 3], iTopPlus); ckKey[4, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 3], iLeft += 24); Canvas.SetTop(ckKey[5, 3], iTopPlus); ckKey[5, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 3], iLeft += 25); Canvas.SetTop(ckKey[6, 3], iTopPlus); ckKey[6, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 3], iLeft += 25); Canvas.SetTop(ckKey[7, 3], iTopPlus); ckKey[7, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 3], iLeft += 25); Canvas.SetTop(ckKey[8, 3], iTopPlus); ckKey[8, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 3], iLeft += 26); Canvas.SetTop(ckKey[9, 3], iTopPlus); ckKey[9, 3].Visibility = Visibility.Visible;

            // This is the only element in these methods given a Height and a new Style besides a
            // Width; the Style assignment replaces whatever style it had before.
            ckKey[7, 7].Width = 50;
            ckKey[7, 7].Height = 17;
			#region "Resource_ckKey_Style"
			// FindResource searches the element's resource scope up to the application and throws
			// if the key is missing; the as cast yields null if the found resource is not a Style,
			// which leaves the element on its default style.
			ckKey[7, 7].Style = FindResource("CheckBoxStyle_14x17_Custom_Rectangle") as Style;
            #endregion

			// Lands at 703 + 25 = 728 and, at width 50, spans to 778.
			Canvas.SetLeft(ckKey[7, 7], iLeft += 25); Canvas.SetTop(ckKey[7, 7], iTopPlus); ckKey[7, 7].Visibility = Visibility.Visible;
        }
        #endregion

        #region "Row5"
        /// <summary>
        /// Places the fifth row at top 217. The 50-wide first element spans 411 to 461 before the
        /// step of 55 reaches 466.
        /// </summary>
        private void SetKeyCoordinates_Row5()
        {
            int iLeft = 411;
            int iTopPlus = 217;

            ckKey[0, 4].Width = 50;
            Canvas.SetLeft(ckKey[0, 4], iLeft); Canvas.SetTop(ckKey[0, 4], iTopPlus); ckKey[0, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 7], iLeft += 55); Canvas.SetTop(ckKey[3, 7], iTopPlus); ckKey[3, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 4], iLeft += 24); Canvas.SetTop(ckKey[1, 4], iTopPlus); ckKey[1, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 5], iLeft += 26); Canvas.SetTop(ckKey[1, 5], iTopPlus); ckKey[1, 5].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 4], iLeft += 24); Canvas.SetTop(ckKey[2, 4], iTopPlus); ckKey[2, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 4], iLeft += 25); Canvas.SetTop(ckKey[3, 4], iTopPlus); ckKey[3, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 4], iLeft += 25); Canvas.SetTop(ckKey[4, 4], iTopPlus); ckKey[4, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 4], iLeft += 24); Canvas.SetTop(ckKey[5, 4], iTopPlus); ckKey[5, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 4], iLeft += 26); Canvas.SetTop(ckKey[6, 4], iTopPlus); ckKey[6, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 4], iLeft += 25); Canvas.SetTop(ckKey[7, 4], iTopPlus); ckKey[7, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 4], iLeft += 25); Canvas.SetTop(ckKey[8, 4], iTopPlus); ckKey[8, 4].Visibility = Visibility.Visible;

            // At 690 + 28 = 718 and 62 wide, this element ends at 780. The following step of 97
            // skips the 790 column and puts ckKey[10, 7] at 815, in line with ckKey[9, 6] and
            // ckKey[9, 7] above.
            ckKey[10, 4].Width = 62;
            Canvas.SetLeft(ckKey[10, 4], iLeft += 28); Canvas.SetTop(ckKey[10, 4], iTopPlus); ckKey[10, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 7], iLeft += 97); Canvas.SetTop(ckKey[10, 7], iTopPlus); ckKey[10, 7].Visibility = Visibility.Visible;
        }
        #endregion

        #region "Row6"
        /// <summary>
        /// Places the bottom row at top 243. Most elements here get an explicit Width because the
        /// steps range from 25 to 156 instead of staying near 25.
        /// </summary>
        private void SetKeyCoordinates_Row6()
        {
            int iLeft = 411;
            int iTopPlus = 243;

            ckKey[0, 5].Width = 24;
            Canvas.SetLeft(ckKey[0, 5], iLeft); Canvas.SetTop(ckKey[0, 5], iTopPlus); ckKey[0, 5].Visibility = Visibility.Visible;
            ckKey[4, 6].Width = 24;
            // The step of 34 clears the 24-wide first element: it spans 411 to 435, and this one
            // starts at 445.
            Canvas.SetLeft(ckKey[4, 6], (iLeft += 34)); Canvas.SetTop(ckKey[4, 6], iTopPlus); ckKey[4, 6].Visibility = Visibility.Visible;
            ckKey[4, 7].Width = 24;
            Canvas.SetLeft(ckKey[4, 7], (iLeft += 30)); Canvas.SetTop(ckKey[4, 7], iTopPlus); ckKey[4, 7].Visibility = Visibility.Visible;

            // Starting at 475 + 27 = 502 and 153 wide, this element spans to 655; the step of 156
            // that follows puts ckKey[7, 5] at 658.
            ckKey[3, 5].Width = 153;
            Canvas.SetLeft(ckKey[3, 5], iLeft += 27); Canvas.SetTop(ckKey[3, 5], iTopPlus); ckKey[3, 5].Visibility = Visibility.Visible;

            ckKey[7, 5].Width = 25;
            Canvas.SetLeft(ckKey[7, 5], (iLeft += 156)); Canvas.SetTop(ckKey[7, 5], iTopPlus); ckKey[7, 5].Visibility = Visibility.Visible;
            ckKey[8, 5].Width = 24;
            Canvas.SetLeft(ckKey[8, 5], (iLeft += 33)); Canvas.SetTop(ckKey[8, 5], iTopPlus); ckKey[8, 5].Visibility = Visibility.Visible;
            ckKey[9, 5].Width = 23;
            Canvas.SetLeft(ckKey[9, 5], (iLeft += 32)); Canvas.SetTop(ckKey[9, 5], iTopPlus); ckKey[9, 5].Visibility = Visibility.Visible;
            ckKey[10, 5].Width = 23;
            Canvas.SetLeft(ckKey[10, 5], (iLeft += 31)); Canvas.SetTop(ckKey[10, 5], iTopPlus); ckKey[10, 5].Visibility = Visibility.Visible;
            // From 754 the step of 36 returns to the 790 column, so the last three elements sit at
            // 790, 815 and 840, matching the right-hand groups of rows two and three.
            Canvas.SetLeft(ckKey[10, 6], (iLeft += 36)); Canvas.SetTop(ckKey[10, 6], iTopPlus); ckKey[10, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 5], (iLeft += 25)); Canvas.SetTop(ckKey[11, 5], iTopPlus); ckKey[11, 5].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 4], (iLeft += 25)); Canvas.SetTop(ckKey[11, 4], iTopPlus); ckKey[11, 4].Visibility = Visibility.Visible;
        }
        #endregion
    }
}
