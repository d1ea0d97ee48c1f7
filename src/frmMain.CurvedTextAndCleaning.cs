/*
 * Handles two form events: redrawing the selected printing area's curved text when the
 * distance-from-centre slider moves, and moving the printer carriage into its cleaning position
 * after the user confirms. The scroll handler finds the active area from its flag and stores the
 * slider value in that area's distance field. It then disposes the old preview and redraws the
 * text through PrintingArea.CurvedText_Draw before refreshing that area's disc layout. The
 * clean-head button forwards to the menu handler, so both run the same routine.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using TXTextControl;

using Microsoft.Win32;

namespace CDEditor
{
    public partial class frmMain : Form
    {
        private void trkBDistanceFromCentre_Scroll(object sender, EventArgs e)
        {
            // Set before any check, so even a scroll with no area selected or with empty text
            // counts as a change.
            currentFileDirty = true;

            // The area flags are tested in order 1 to 4, so if several are set the lowest-numbered
            // one wins.
            if (area1ON)
            {
                // The new distance is stored even when the text is empty and the handler returns
                // just below.
                distFromCentre1 = trkBDistanceFromCentre.Value;
                if (pBCurvedText1.Image != null)
                    pBCurvedText1.Image.Dispose();
                pBCurvedText1.Image = null;
                if ((curvedText1 == "") || (curvedText1 == null))
                    return;
            }
            else if (area2ON)
            {                
                distFromCentre2 = trkBDistanceFromCentre.Value;
                if (pBCurvedText2.Image != null)
                    pBCurvedText2.Image.Dispose();
                pBCurvedText2.Image = null;
                if ((curvedText2 == "") || (curvedText2 == null))
                    return;
            }
            else if (area3ON)
            {
                distFromCentre3 = trkBDistanceFromCentre.Value;
                if (pBCurvedText3.Image != null)
                    pBCurvedText3.Image.Dispose();
                pBCurvedText3.Image = null;
                if ((curvedText3 == "") || (curvedText3 == null))
                    return;
            }
            else if (area4ON)
            {
                distFromCentre4 = trkBDistanceFromCentre.Value;
                if (pBCurvedText4.Image != null)
                    pBCurvedText4.Image.Dispose();
                pBCurvedText4.Image = null;
                if ((curvedText4 == "") || (curvedText4 == null))
                    return;
            }
            else
                return;


            // The same flag order is repeated here, so the area whose distance was just stored is
            // the one redrawn.
            if (area1ON)
            {
                // For example, with area 1 selected and the slider at 40, the top text is drawn at
                // distance 40 and Update_CDLayout_PA1 refreshes the layout; areas 2, 3 and 4 map
                // to Left, Bottom and Right.
                pBCurvedText1.Image = PrintingArea.CurvedText_Draw(curvedText1, curvedTextFont1, AREA.Top, distFromCentre1);
                pBCurvedText1.Invalidate();

                Update_CDLayout_PA1();
            }
            else if (area2ON)
            {
                pBCurvedText2.Image = PrintingArea.CurvedText_Draw(curvedText2, curvedTextFont2, AREA.Left, distFromCentre2);
                pBCurvedText2.Invalidate();

                Update_CDLayout_PA2();
            }
            else if (area3ON)
            {
                pBCurvedText3.Image = PrintingArea.CurvedText_Draw(curvedText3, curvedTextFont3, AREA.Bottom, distFromCentre3);
                pBCurvedText3.Invalidate();

                Update_CDLayout_PA3();
            }
            else if (area4ON)
            {
                pBCurvedText4.Image = PrintingArea.CurvedText_Draw(curvedText4, curvedTextFont4, AREA.Right, distFromCentre4);
                pBCurvedText4.Invalidate();

                Update_CDLayout_PA4();
            }
        }


        //put the carriage in the print position for print head clean
        private void menuItemCleanPrintHead_Click(object sender, System.EventArgs e)
        {
            string pResult = "";
            // These flags and pResult are filled in by MoveCarriage_Routine.
            bool pCarriageInLeftLimit = false, pCarriageInRightLimit = false, pUSBEndpointFail = false;

            if (MessageBox.Show(RM.GetString("CleanPrintHeadQn"), RM.GetString("Maintenance"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // On failure, an endpoint fault shows the routine's message followed by the
                // carriage-move text; any other non-empty result is shown alone, and an empty
                // result shows nothing.
                if (!USBComms.MoveCarriage_Routine(carriage_Pos.CleanPrintHead, ref pCarriageInLeftLimit, ref pCarriageInRightLimit, ref pUSBEndpointFail, out pResult))
                {
                    if (pUSBEndpointFail)
                        MessageBox.Show(pResult + "\n\n" + RM.GetString("CarriageMoveFail"), RM.GetString("Maintenance"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (pResult != "")
                        MessageBox.Show(pResult, RM.GetString("Maintenance"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(RM.GetString("CleanPrintHeadMsg1") + "\n\n" +
                                    RM.GetString("CleanPrintHeadMsg2") + "\n\n" +
                                    RM.GetString("CleanPrintHeadMsg3"), RM.GetString("Maintenance"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCleanPrintHead_Click(object sender, EventArgs e)
        {
            menuItemCleanPrintHead_Click(sender, e);
        }
    }
}
