/*
 * Places a grid of checkbox controls, ckKey[column, index], at fixed pixel positions and makes
 * them visible, one method per screen row, with each row's vertical position held in its local
 * `row` variable. The Left and Top calls set Canvas attached properties, which in WPF only affect
 * layout when the checkbox's parent panel is a Canvas. A few methods also change a control's
 * Width, and one changes its Height and Style, to draw wider or taller keys. The array indices do
 * not follow screen position: one screen row mixes controls from several array columns and
 * indices. Each method touches only the controls it names and does not hide or reset any other
 * control.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRIVALIO {
    public partial class Customize_Effect {
        // 鍵位座標設置
        private void SetKeyCoordinates_Row1_105() {
            // `row` serves as the Top coordinate for every control in this method, and it also
            // builds the second array index: 105 - 105 = 0, so these calls place ckKey[0..10, 0].
            // Changing this value to move the row would also change which controls get placed, so
            // the index would need to be rewritten as 0.
            int row = 105;
            Canvas.SetLeft(ckKey[0, row - 105], 408); Canvas.SetTop(ckKey[0, row - 105], row); ckKey[0, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, row - 105], 460); Canvas.SetTop(ckKey[1, row - 105], row); ckKey[1, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, row - 105], 485); Canvas.SetTop(ckKey[2, row - 105], row); ckKey[2, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, row - 105], 510); Canvas.SetTop(ckKey[3, row - 105], row); ckKey[3, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, row - 105], 535); Canvas.SetTop(ckKey[4, row - 105], row); ckKey[4, row - 105].Visibility = Visibility.Visible;
            // Most neighbours here are 25 px apart (460, 485, 510, 535), but 535 to 572 is 37 px.
            // The wider jumps (535→572, 646→683) split the row into visual groups.
            Canvas.SetLeft(ckKey[5, row - 105], 572); Canvas.SetTop(ckKey[5, row - 105], row); ckKey[5, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, row - 105], 597); Canvas.SetTop(ckKey[6, row - 105], row); ckKey[6, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, row - 105], 622); Canvas.SetTop(ckKey[7, row - 105], row); ckKey[7, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, row - 105], 646); Canvas.SetTop(ckKey[8, row - 105], row); ckKey[8, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, row - 105], 683); Canvas.SetTop(ckKey[9, row - 105], row); ckKey[9, row - 105].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, row - 105], 709); Canvas.SetTop(ckKey[10, row - 105], row); ckKey[10, row - 105].Visibility = Visibility.Visible;

            // These five controls come from array columns 5 and 11, not index 0 like the calls
            // above, yet share the same Top. Screen positions cannot be worked out from the array
            // indices, only from these calls.
            Canvas.SetLeft(ckKey[5, 6], 734); Canvas.SetTop(ckKey[5, 6], row); ckKey[5, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 7], 759); Canvas.SetTop(ckKey[5, 7], row); ckKey[5, 7].Visibility = Visibility.Visible;
            // The 791 / 817 / 842 Left values form a separate cluster on the right. Rows 2, 3, 5
            // and 6 place controls at the same Left values (792 in row 6), so these values need to
            // stay in step across methods.
            Canvas.SetLeft(ckKey[11, 0], 791); Canvas.SetTop(ckKey[11, 0], row); ckKey[11, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 1], 817); Canvas.SetTop(ckKey[11, 1], row); ckKey[11, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 2], 842); Canvas.SetTop(ckKey[11, 2], row); ckKey[11, 2].Visibility = Visibility.Visible;
        }

        private void SetKeyCoordinates_Row2_105() {
            // Row 2 sits 36 px below row 1 (141 - 105). The later rows are only 24 to 27 px apart
            // (165, 191, 216, 243).
            int row = 141;

            Canvas.SetLeft(ckKey[0, 1], 411); Canvas.SetTop(ckKey[0, 1], row); ckKey[0, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[0, 6], 435); Canvas.SetTop(ckKey[0, 6], row); ckKey[0, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[0, 7], 460); Canvas.SetTop(ckKey[0, 7], row); ckKey[0, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 1], 485); Canvas.SetTop(ckKey[1, 1], row); ckKey[1, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 1], 510); Canvas.SetTop(ckKey[2, 1], row); ckKey[2, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 1], 535); Canvas.SetTop(ckKey[3, 1], row); ckKey[3, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 1], 560); Canvas.SetTop(ckKey[4, 1], row); ckKey[4, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 1], 585); Canvas.SetTop(ckKey[5, 1], row); ckKey[5, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 1], 610); Canvas.SetTop(ckKey[6, 1], row); ckKey[6, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 1], 633); Canvas.SetTop(ckKey[7, 1], row); ckKey[7, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 1], 659); Canvas.SetTop(ckKey[8, 1], row); ckKey[8, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 1], 684); Canvas.SetTop(ckKey[9, 1], row); ckKey[9, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 1], 709); Canvas.SetTop(ckKey[10, 1], row); ckKey[10, 1].Visibility = Visibility.Visible;

            // This Width stays set on the control after the method returns, and nothing here
            // restores it. With Left 732 the right edge is 732 + 44 = 776, which leaves a gap
            // before the cluster at 791.
            ckKey[6, 7].Width = 44;
            Canvas.SetLeft(ckKey[6, 7], 732); Canvas.SetTop(ckKey[6, 7], row); ckKey[6, 7].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[8, 6], 791); Canvas.SetTop(ckKey[8, 6], row); ckKey[8, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 6], 817); Canvas.SetTop(ckKey[9, 6], row); ckKey[9, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 6], 842); Canvas.SetTop(ckKey[11, 6], row); ckKey[11, 6].Visibility = Visibility.Visible;
        }

        private void SetKeyCoordinates_Row3_105() {
            int row = 165;

            // The first control in rows 3 to 6 gets its own Width (30, 36, 24, 25). This pushes
            // the next Left value to 448, 453, 442 and 445 instead of the 435 used in row 2.
            ckKey[0, 2].Width = 30;
            Canvas.SetLeft(ckKey[0, 2], 411); Canvas.SetTop(ckKey[0, 2], row); ckKey[0, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 6], 448); Canvas.SetTop(ckKey[1, 6], row); ckKey[1, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 7], 472); Canvas.SetTop(ckKey[1, 7], row); ckKey[1, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 2], 498); Canvas.SetTop(ckKey[1, 2], row); ckKey[1, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 2], 523); Canvas.SetTop(ckKey[2, 2], row); ckKey[2, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 2], 546); Canvas.SetTop(ckKey[3, 2], row); ckKey[3, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 2], 571); Canvas.SetTop(ckKey[4, 2], row); ckKey[4, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 2], 596); Canvas.SetTop(ckKey[5, 2], row); ckKey[5, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 2], 621); Canvas.SetTop(ckKey[6, 2], row); ckKey[6, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 2], 645); Canvas.SetTop(ckKey[7, 2], row); ckKey[7, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 2], 671); Canvas.SetTop(ckKey[8, 2], row); ckKey[8, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 2], 699); Canvas.SetTop(ckKey[9, 2], row); ckKey[9, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 2], 722); Canvas.SetTop(ckKey[10, 2], row); ckKey[10, 2].Visibility = Visibility.Visible;

            // Height 44 starting at Top 165 reaches 209, past row 4's Top of 191. No control is
            // placed near Left 744 in row 4, so this control covers both rows. FindResource throws
            // if the named resource cannot be found, and `as Style` yields null if the resource is
            // not a Style.
            ckKey[7, 7].Width = 28; ckKey[7, 7].Height = 44; ckKey[7, 7].Style = FindResource("CheckBoxStyle_14x17_Custom_Rectangle_105Key_Enter") as Style;
            Canvas.SetLeft(ckKey[7, 7], 744); Canvas.SetTop(ckKey[7, 7], row); ckKey[7, 7].Visibility = Visibility.Visible;
            // The right cluster repeats Left 791, 817 and 842, each with a different array entry
            // from rows 1 and 2.
            Canvas.SetLeft(ckKey[8, 7], 791); Canvas.SetTop(ckKey[8, 7], row); ckKey[8, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 7], 817); Canvas.SetTop(ckKey[9, 7], row); ckKey[9, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 7], 842); Canvas.SetTop(ckKey[11, 7], row); ckKey[11, 7].Visibility = Visibility.Visible;
        }

        private void SetKeyCoordinates_Row4_105() {
            // Nothing is placed at Left 791–842 in this row, and the row ends at 728, leaving room
            // for the tall control from row 3.
            int row = 191;

            // Width 36 puts this control's right edge at 447, just before the next Left of 453.
            ckKey[0, 3].Width = 36;
            Canvas.SetLeft(ckKey[0, 3], 411); Canvas.SetTop(ckKey[0, 3], row); ckKey[0, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 6], 453); Canvas.SetTop(ckKey[2, 6], row); ckKey[2, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 7], 475); Canvas.SetTop(ckKey[2, 7], row); ckKey[2, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 3], 504); Canvas.SetTop(ckKey[1, 3], row); ckKey[1, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 3], 527); Canvas.SetTop(ckKey[2, 3], row); ckKey[2, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 3], 553); Canvas.SetTop(ckKey[3, 3], row); ckKey[3, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 3], 578); Canvas.SetTop(ckKey[4, 3], row); ckKey[4, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 3], 602); Canvas.SetTop(ckKey[5, 3], row); ckKey[5, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 3], 627); Canvas.SetTop(ckKey[6, 3], row); ckKey[6, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 3], 652); Canvas.SetTop(ckKey[7, 3], row); ckKey[7, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 3], 677); Canvas.SetTop(ckKey[8, 3], row); ckKey[8, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[9, 3], 703); Canvas.SetTop(ckKey[9, 3], row); ckKey[9, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 3], 728); Canvas.SetTop(ckKey[10, 3], row); ckKey[10, 3].Visibility = Visibility.Visible;
        }

        private void SetKeyCoordinates_Row5_105() {
            int row = 216;

            // Width 24 at Left 409 ends at 433. Rows 1 to 4 start at 408 or 411.
            ckKey[0, 4].Width = 24;
            Canvas.SetLeft(ckKey[0, 4], 409); Canvas.SetTop(ckKey[0, 4], row); ckKey[0, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 6], 442); Canvas.SetTop(ckKey[3, 6], row); ckKey[3, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 7], 465); Canvas.SetTop(ckKey[3, 7], row); ckKey[3, 7].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[1, 4], 493); Canvas.SetTop(ckKey[1, 4], row); ckKey[1, 4].Visibility = Visibility.Visible;
            // Array indices 4 and 5 of column 1 sit side by side here, and elsewhere column 1 only
            // uses indices 0–3 and 6–7. This is another case where screen order does not follow
            // array order.
            Canvas.SetLeft(ckKey[1, 5], 518); Canvas.SetTop(ckKey[1, 5], row); ckKey[1, 5].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[2, 4], 541); Canvas.SetTop(ckKey[2, 4], row); ckKey[2, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[3, 4], 566); Canvas.SetTop(ckKey[3, 4], row); ckKey[3, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[4, 4], 591); Canvas.SetTop(ckKey[4, 4], row); ckKey[4, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[5, 4], 616); Canvas.SetTop(ckKey[5, 4], row); ckKey[5, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[6, 4], 640); Canvas.SetTop(ckKey[6, 4], row); ckKey[6, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[7, 4], 666); Canvas.SetTop(ckKey[7, 4], row); ckKey[7, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[8, 4], 694); Canvas.SetTop(ckKey[8, 4], row); ckKey[8, 4].Visibility = Visibility.Visible;

            // Width 62 from Left 717 ends at 779. The only other control to the right in this row
            // is at 817, so Left 791 and 842 stay empty here.
            ckKey[10, 4].Width = 62;
            Canvas.SetLeft(ckKey[10, 4], 717); Canvas.SetTop(ckKey[10, 4], row); ckKey[10, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[10, 7], 817); Canvas.SetTop(ckKey[10, 7], row); ckKey[10, 7].Visibility = Visibility.Visible;
        }

        private void SetKeyCoordinates_Row6_105() {
            // Every control in this row except the last three gets an explicit Width. These widths
            // stay on the controls afterwards, like the others set in this file.
            int row = 243;

            ckKey[0, 5].Width = 25;
            Canvas.SetLeft(ckKey[0, 5], 411); Canvas.SetTop(ckKey[0, 5], row); ckKey[0, 5].Visibility = Visibility.Visible;

            ckKey[4, 6].Width = 23;
            Canvas.SetLeft(ckKey[4, 6], 445); Canvas.SetTop(ckKey[4, 6], row); ckKey[4, 6].Visibility = Visibility.Visible;
            ckKey[4, 7].Width = 23;
            Canvas.SetLeft(ckKey[4, 7], 475); Canvas.SetTop(ckKey[4, 7], row); ckKey[4, 7].Visibility = Visibility.Visible;
            // Width 153 from Left 502 ends at 655, and the next control starts at 658, so changing
            // either number can make the two overlap.
            ckKey[3, 5].Width = 153;
            Canvas.SetLeft(ckKey[3, 5], 502); Canvas.SetTop(ckKey[3, 5], row); ckKey[3, 5].Visibility = Visibility.Visible;
            ckKey[7, 5].Width = 26;
            Canvas.SetLeft(ckKey[7, 5], 658); Canvas.SetTop(ckKey[7, 5], row); ckKey[7, 5].Visibility = Visibility.Visible;
            ckKey[8, 5].Width = 25;
            Canvas.SetLeft(ckKey[8, 5], 691); Canvas.SetTop(ckKey[8, 5], row); ckKey[8, 5].Visibility = Visibility.Visible;
            ckKey[9, 5].Width = 24;
            // The four controls from 658 to 754 are 32 or 33 px apart with widths 24 to 26. This
            // keeps gaps of about 6 to 9 px between them.
            Canvas.SetLeft(ckKey[9, 5], 723); Canvas.SetTop(ckKey[9, 5], row); ckKey[9, 5].Visibility = Visibility.Visible;
            ckKey[10, 5].Width = 24;
            Canvas.SetLeft(ckKey[10, 5], 754); Canvas.SetTop(ckKey[10, 5], row); ckKey[10, 5].Visibility = Visibility.Visible;
            // This Left is 792, one pixel off the 791 used in rows 1 to 3. Keep it in mind when
            // aligning this cluster.
            Canvas.SetLeft(ckKey[10, 6], 792); Canvas.SetTop(ckKey[10, 6], row); ckKey[10, 6].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[11, 5], 817); Canvas.SetTop(ckKey[11, 5], row); ckKey[11, 5].Visibility = Visibility.Visible;
            // ckKey[11, 4] is placed after ckKey[11, 5] and further right. Each call sets
            // properties on a different control, so the order of these statements does not affect
            // the result. ckKey[11, 3] is not placed in any of these methods and keeps whatever
            // position and Visibility it already had.
            Canvas.SetLeft(ckKey[11, 4], 842); Canvas.SetTop(ckKey[11, 4], row); ckKey[11, 4].Visibility = Visibility.Visible;
        }
    }
}
