/*
 * Drives a disc printer over three USB pipes: print data goes out on one, short command packets on
 * another, and every reply comes back on the third. The code is built in layers. WriteUSB and
 * ReadUSB open a pipe, move one buffer and close it again. The Send_ and Read_ methods build
 * command packets and turn replies into signed result codes. The _Command methods send and read up
 * to three times, and the _Routine methods wrap each command in a status read before and after it,
 * turning status flags into resource text. The flow methods run homing, the sensor test, the
 * EEPROM check and the intensity write in that order, then alternate disc rotation and area
 * printing. The shared state is the static cancel flag and the pipe names.
 */
namespace CDEditor
{
    using System;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Security;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless apart from its static fields, so every method is static and any caller can invoke
    /// a routine directly. Each routine sets the calling thread's culture to en-US on entry, and
    /// that setting stays on the thread after the routine returns.
    /// </summary>
    public class USBComms
    {
        /// <summary>
        /// Polled between steps by USBFlowControl and Print_Routine, which return false as soon as
        /// it is true. None of the methods here assign it, so it changes only through CancelPrint
        /// and stays set until a caller clears it.
        /// </summary>
        private static bool cancelPrint = false;
        /// <summary>
        /// Pipe that carries the raw print image; only Send_PrintDATA writes to it.
        /// </summary>
        public static string szEP1out = "PIPE00";
        /// <summary>
        /// Pipe every Read_ method reads its reply from, whether the reply is an acknowledgement, a
        /// status block, a revision or a ribbon type.
        /// </summary>
        public static string szEP2in = "PIPE01";
        /// <summary>
        /// Pipe that every command packet except the print image is written to.
        /// </summary>
        public static string szEP3out = "PIPE02";

        /// <summary>
        /// Read and written by callers, often from outside the print sequence, to stop a running
        /// print at the next checkpoint. The print flows themselves only read it.
        /// </summary>
        public static bool CancelPrint
        {
            get { return cancelPrint; }
            set { cancelPrint = value; }
        }

        /// <summary>
        /// Reads the device descriptor through one DeviceIoControl call and shows its fields in a
        /// message box, or shows a connection error. It shares no state with the print path and
        /// opens the device itself instead of going through WriteUSB and ReadUSB.
        /// </summary>
        public static void GetUSBDescriptor()
        {
            IntPtr hFile = IntPtr.Zero;
            bool flag = false;
            // The same struct is passed as both the input and the output buffer; 0x12 bytes is the
            // size of a standard USB device descriptor, so the driver can fill the whole struct.
            DllCall.USB_DEVICE_DESCRIPTOR lpOutBuffer = new DllCall.USB_DEVICE_DESCRIPTOR();
            uint lpBytesReturned = 0;
            try
            {
                hFile = DllCall.open_dev();
                // flag stays false if either call throws, so a missing library also ends in the
                // connection message below, after the debug box.
                flag = DllCall.DeviceIoControl(hFile, 0x220010, out lpOutBuffer, 0x12, out lpOutBuffer, 0x12, ref lpBytesReturned, IntPtr.Zero);
                DllCall.CloseHandle(hFile);
            }
            catch (DllNotFoundException exception2)
            {
                // Only a missing native library or a missing entry point is caught here; any other
                // exception goes up to the caller.
                DllCall.MessageBoxA(0, exception2.ToString(), "Debug1", 0);
            }
            catch (EntryPointNotFoundException exception1)
            {
                DllCall.MessageBoxA(0, exception1.ToString(), "Debug2", 0);
            }
            // A false flag can mean the IOCTL failed or that an exception was caught above; both
            // cases show the same hint about power, cable and driver.
            if (!flag)
            {
                MessageBox.Show("Either the printer is turned off or not connected to the computer.\nAlso check to make sure that the driver is installed correctly.\nAfter correcting the problem, try printing again.", "Cannot Connect to CD/DVD Printer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Convert.ToString(value, 16) gives lowercase hex with no leading zeros, so an
                // idProduct of 0x0abc shows as "abc". bLength is printed in decimal.
                string text1 = "Descriptor Size: " + lpOutBuffer.bLength + "\nDevice Release Code: " + Convert.ToString(lpOutBuffer.bcdDevice, 0x10) + "\nDeviceID: " + Convert.ToString(lpOutBuffer.idProduct, 0x10) + "\nVendorID: " + Convert.ToString(lpOutBuffer.idVendor, 0x10) + "\n";
                MessageBox.Show(text1);
            }
        }

        /// <summary>
        /// Prints one area from a caller-supplied image through the same homing, sensor, EEPROM and
        /// rotate-print sequence as TestPrintUSBFlowControl. Only area 0 is marked as pending, so
        /// buffer, buffer2 and buffer3 are never sent. Every outcome is reported in a message box
        /// and nothing is returned.
        /// </summary>
        public static void TestPrintFromFilesUSBFlowControl(byte[] pcIoWBuffer1, short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, short startPosOffset, short restTime, byte printIntensity, byte repeatPrint)
        {
            // Forces en-US for formatting and for the UI culture, so the GetString calls below
            // read the en-US resource set.
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            byte[] buffer = new byte[] { 1 };
            byte[] buffer2 = new byte[] { 1 };
            byte[] buffer3 = new byte[] { 1 };
            // One entry per disc area, where true means still to print. Only area 0 starts as
            // true, so the loop prints area 0, rotates once to position 4 and finishes.
            bool[] flagArray = new bool[] { true, false, false, false };
            bool localSensorState1 = false;
            bool localSensorState2 = false;
            bool localSensorState3 = false;
            bool localSensorState4 = false;
            bool localSensorState5 = false;
            short localSensorState6 = 0;
            string messageString = "";
            bool flag = false;
            StringBuilder builder = new StringBuilder();
            // Byte counts handed to Print_Routine as datasize; nLen is the length of the caller's
            // image.
            uint nLen = (uint) pcIoWBuffer1.Length;
            uint num2 = (uint) buffer.Length;
            uint num3 = (uint) buffer2.Length;
            uint num4 = (uint) buffer3.Length;
            // Per-area start offsets that are added to each area's base position in the switch
            // below; only area 3 has a non-zero value here.
            short startpos = 0;
            short num6 = 0;
            short num7 = 0;
            short num8 = 0x8f;
            // Homes the carriage and re-reads status before anything else is sent.
            // localSensorState3 receives the carriagenotbacktohomeposition flag.
            bool flag2 = Carriage_Home_Reinitialize_Status_Routine(ref localSensorState3, out messageString);
            if (!flag2)
            {
                // A carriage that did not return home gets its own suffix text; any other failure
                // shows the routine's message as it is, or nothing when that message is empty.
                if (localSensorState3)
                {
                    MessageBox.Show(messageString + "\n\nCarriage Move Unsuccessful.", "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            bool otherSensorStatus = false;
            // localSensorState2 receives the cartridge flag and localSensorState4 the ribbon-end
            // flag; otherSensorStatus receives the no-disc flag. All three are reset before they
            // are used again in the loop.
            bool flag3 = Test_Sensors_Routine(ref localSensorState2, ref localSensorState4, ref otherSensorStatus, out messageString);
            if (!flag3)
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            bool eepromStatus = false;
            // eepromStatus receives the EEPROM error flag. Only the returned bool and the message
            // are used here.
            bool flag4 = Verify_EEprom_Routine(ref eepromStatus, out messageString);
            if (!flag4)
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            // Writes the one-byte print intensity to EEPROM address 0x3b before any area is
            // printed, so every area in this run uses the same intensity.
            int startAddress = (int)EEprom_Address.PrintCategory;
            int numBytes = 1;
            byte[] buffer4 = new byte[] { printIntensity };
            bool flag5 = WriteEEpromData_Routine((byte) startAddress, (byte) numBytes, buffer4, out messageString);
            if (!flag5)
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            byte blockPositionNow = 0;
            byte blockToPrintNext = 0;
            bool flag6 = false;
            bool flag7 = false;
            // blockPositionNow is the area currently under the print head and blockToPrintNext is
            // the next pending area, or 4 when none is left. With areas 0 and 2 pending: print 0,
            // rotate 0→2, print 2, rotate 2→4, then finish. The loop therefore always ends with a
            // rotation to position 4, and the method returns from inside it.
            while (blockPositionNow < 4)
            {
                // Skips areas already printed or never requested. The bound check comes first so
                // flagArray is never read at index 4.
                while (blockToPrintNext < 4 && !flagArray[blockToPrintNext])
                {
                    blockToPrintNext = (byte) (blockToPrintNext + 1);
                }
                // The next pending area is ahead of the current position, so the disc turns before
                // anything is printed.
                if (blockToPrintNext > blockPositionNow)
                {
                    // The status helpers only write these flags when a status reply is
                    // acknowledged, so they are cleared first to keep values from an earlier step
                    // out of the error report.
                    localSensorState1 = false;
                    localSensorState2 = false;
                    localSensorState3 = false;
                    localSensorState4 = false;
                    localSensorState5 = false;
                    localSensorState6 = 0;
                    // Output order is print unfinished, carriage not home, cartridge missing,
                    // carriage cannot home, ribbon end, then the rotation step count; the error
                    // report below reads them by these positions.
                    flag6 = Rotation_Routine(blockPositionNow, blockToPrintNext, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, ref localSensorState6, out messageString);
                    if (flag6)
                    {
                        blockPositionNow = blockToPrintNext;
                        // Reaching position 4 means every pending area has been printed and the
                        // disc has made its final move, which is the only success exit.
                        if (blockPositionNow == 4)
                        {
                            MessageBox.Show("Finished Printing!", "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        // flag records whether anything has been written yet or is still to be
                        // prepended, so later items know to add a blank-line separator first. For
                        // example, with a message and a ribbon end, the builder becomes "\n\n"
                        // plus the ribbon text, and the message is then inserted in front.
                        if (messageString != "")
                        {
                            flag = true;
                        }
                        if (localSensorState3)
                        {
                            flag = true;
                            builder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                        }
                        // A carriage that is out of position only gets this text when it is not
                        // also reported as unable to home; otherwise the CarriageCannotHome text
                        // below covers it.
                        if (localSensorState2 && !localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Carriage Not At Home Position.");
                        }
                        if (localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("CarriageCannotHome"));
                        }
                        if (localSensorState5)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("RibbonDepleted"));
                        }
                        // Rotation_Routine returns false when the printer still reports rotation
                        // steps after a fatal status, so a non-zero count here means the turn did
                        // not complete.
                        if (localSensorState6 != 0)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Rotation Has Stopped Abruptly.");
                        }
                        // Set from the print-unfinished status bit, which Rotation_Routine also
                        // treats as a reason to refuse the move.
                        if (localSensorState1)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Current Print Has Stopped Abruptly.");
                        }
                        // Shown when Rotation_Routine failed without any flag or message, such as
                        // after a silent false from one of its status checks.
                        if (!flag)
                        {
                            MessageBox.Show("Fault in rotation - getting out!");
                            return;
                        }
                        // The routine's own message goes in front of the flag texts, so the
                        // connection or power text is read first.
                        if (messageString != "")
                        {
                            if (builder.ToString() != "")
                            {
                                builder.Insert(0, messageString);
                            }
                            else
                            {
                                builder.Append(messageString);
                            }
                        }
                        MessageBox.Show(builder.ToString(), "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    // blockToPrintNext equals blockPositionNow here, because the inner loop never
                    // moves the index below the current position, so the area under the head is
                    // printed.
                    localSensorState1 = false;
                    localSensorState2 = false;
                    localSensorState3 = false;
                    localSensorState4 = false;
                    localSensorState5 = false;
                    // Areas 0 and 2 start from base 0x44a (1098) and areas 1 and 3 from 0x4ea
                    // (1258); the area offset and startPosOffset are added on top. For area 3 with
                    // startPosOffset 5: 1258 + 143 + 5 = 1406.
                    switch (blockToPrintNext)
                    {
                        case 0:
                            flag7 = Print_Routine(pcIoWBuffer1, AreaEditMode.Text, nLen, (short) ((int)LargePrintingArea.StartPosition_Fixed + startpos + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;

                        case 1:
                            flag7 = Print_Routine(buffer, AreaEditMode.Text, num2, (short) ((int)SmallPrintingArea.StartPosition_Fixed + num6 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;

                        case 2:
                            flag7 = Print_Routine(buffer2, AreaEditMode.Text, num3, (short) ((int)LargePrintingArea.StartPosition_Fixed + num7 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;

                        case 3:
                            flag7 = Print_Routine(buffer3, AreaEditMode.Text, num4, (short) ((int)SmallPrintingArea.StartPosition_Fixed + num8 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;
                    }
                    // Clearing the pending flag makes the next pass skip this area and rotate on
                    // to the following one.
                    if (flag7)
                    {
                        flagArray[blockToPrintNext] = false;
                    }
                    else
                    {
                        if (messageString != "")
                        {
                            flag = true;
                        }
                        if (localSensorState3)
                        {
                            flag = true;
                            builder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                        }
                        if (localSensorState2 && !localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Carriage Not At Home Position.");
                        }
                        if (localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("CarriageCannotHome"));
                        }
                        if (localSensorState5)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("RibbonDepleted"));
                        }
                        if (localSensorState1)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Current Print Has Stopped Abruptly.");
                        }
                        // When the print failed with no flag and no message, the method ends
                        // without showing anything.
                        if (flag)
                        {
                            if (messageString != "")
                            {
                                if (builder.ToString() != "")
                                {
                                    builder.Insert(0, messageString);
                                }
                                else
                                {
                                    builder.Append(messageString);
                                }
                            }
                            MessageBox.Show(builder.ToString(), "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        return;
                    }
                }
            }
            Array.Clear(pcIoWBuffer1, 0, pcIoWBuffer1.Length);
            Array.Clear(buffer, 0, buffer.Length);
            Array.Clear(buffer2, 0, buffer2.Length);
            Array.Clear(buffer3, 0, buffer3.Length);
        }

        /// <summary>
        /// Same sequence as TestPrintFromFilesUSBFlowControl, but the four areas come from
        /// TestPrintRawData and all four start as pending, so the disc is printed at 0, 1, 2 and 3
        /// with a rotation between each and a final rotation to position 4.
        /// </summary>
        public static void TestPrintUSBFlowControl(short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, short startPosOffset, short restTime, byte printIntensity, byte repeatPrint)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            // The four area images are the static arrays of TestPrintRawData, used without
            // copying.
            byte[] buffer = TestPrintRawData.A_Test;
            byte[] buffer2 = TestPrintRawData.B_Test;
            byte[] buffer3 = TestPrintRawData.C_Test;
            byte[] buffer4 = TestPrintRawData.D_Test;
            // All areas are pending, so the rotate branch runs four times (0→1, 1→2, 2→3, 3→4) and
            // the print branch four times.
            bool[] flagArray = new bool[] { true, true, true, true };
            bool localSensorState1 = false;
            bool localSensorState2 = false;
            bool localSensorState3 = false;
            bool localSensorState4 = false;
            bool localSensorState5 = false;
            short localSensorState6 = 0;
            string messageString = "";
            bool flag = false;
            StringBuilder builder = new StringBuilder();
            uint nLen = (uint) buffer.Length;
            uint num2 = (uint) buffer2.Length;
            uint num3 = (uint) buffer3.Length;
            uint num4 = (uint) buffer4.Length;
            short startpos = 0;
            short num6 = 0;
            short num7 = 0;
            short num8 = 0x8f;
            // localSensorState3 receives the carriagenotbacktohomeposition flag, the same as in
            // the file-based test print.
            bool flag2 = Carriage_Home_Reinitialize_Status_Routine(ref localSensorState3, out messageString);
            if (!flag2)
            {
                if (localSensorState3)
                {
                    MessageBox.Show(messageString + "\n\nCarriage Move Unsuccessful.", "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            bool otherSensorStatus = false;
            // localSensorState2 receives the cartridge flag and localSensorState4 the ribbon-end
            // flag; both are cleared before the loop reuses them.
            bool flag3 = Test_Sensors_Routine(ref localSensorState2, ref localSensorState4, ref otherSensorStatus, out messageString);
            if (!flag3)
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            bool eepromStatus = false;
            bool flag4 = Verify_EEprom_Routine(ref eepromStatus, out messageString);
            if (!flag4)
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            // Same EEPROM intensity write as the file-based flow: one byte at address 0x3b.
            int startAddress = (int)EEprom_Address.PrintCategory;
            int numBytes = 1;
            byte[] buffer5 = new byte[] { printIntensity };
            bool flag5 = WriteEEpromData_Routine((byte) startAddress, (byte) numBytes, buffer5, out messageString);
            if (!flag5)
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            byte blockPositionNow = 0;
            byte blockToPrintNext = 0;
            bool flag6 = false;
            bool flag7 = false;
            // Same state machine as the file-based flow; see the trace there for how
            // blockPositionNow and blockToPrintNext move.
            while (blockPositionNow < 4)
            {
                while (blockToPrintNext < 4 && !flagArray[blockToPrintNext])
                {
                    blockToPrintNext = (byte) (blockToPrintNext + 1);
                }
                if (blockToPrintNext > blockPositionNow)
                {
                    localSensorState1 = false;
                    localSensorState2 = false;
                    localSensorState3 = false;
                    localSensorState4 = false;
                    localSensorState5 = false;
                    localSensorState6 = 0;
                    // The ref outputs follow Rotation_Routine's parameter order, which the error
                    // report below depends on.
                    flag6 = Rotation_Routine(blockPositionNow, blockToPrintNext, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, ref localSensorState6, out messageString);
                    if (flag6)
                    {
                        blockPositionNow = blockToPrintNext;
                        if (blockPositionNow == 4)
                        {
                            MessageBox.Show("Finished Printing!", "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        // Builds one report from every flag Rotation_Routine left set, separated
                        // by blank lines, with the routine's own message in front.
                        if (messageString != "")
                        {
                            flag = true;
                        }
                        if (localSensorState3)
                        {
                            flag = true;
                            builder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                        }
                        if (localSensorState2 && !localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Carriage Not At Home Position.");
                        }
                        if (localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("CarriageCannotHome"));
                        }
                        if (localSensorState5)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("RibbonDepleted"));
                        }
                        if (localSensorState6 != 0)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Rotation Has Stopped Abruptly.");
                        }
                        if (localSensorState1)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Current Print Has Stopped Abruptly.");
                        }
                        // Neither a flag nor a message explains the rotation failure, so only a
                        // generic notice is shown.
                        if (!flag)
                        {
                            MessageBox.Show("Fault in rotation - getting out!");
                            return;
                        }
                        if (messageString != "")
                        {
                            if (builder.ToString() != "")
                            {
                                builder.Insert(0, messageString);
                            }
                            else
                            {
                                builder.Append(messageString);
                            }
                        }
                        MessageBox.Show(builder.ToString(), "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    localSensorState1 = false;
                    localSensorState2 = false;
                    localSensorState3 = false;
                    localSensorState4 = false;
                    localSensorState5 = false;
                    switch (blockToPrintNext)
                    {
                        case 0:
                            // Each area has its own image, length and base position; the print
                            // mode is always Text, so Print_Routine runs all repeatPrint + 1
                            // passes.
                            flag7 = Print_Routine(buffer, AreaEditMode.Text, nLen, (short) ((int)LargePrintingArea.StartPosition_Fixed + startpos + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;

                        case 1:
                            flag7 = Print_Routine(buffer2, AreaEditMode.Text, num2, (short) ((int)SmallPrintingArea.StartPosition_Fixed + num6 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;

                        case 2:
                            flag7 = Print_Routine(buffer3, AreaEditMode.Text, num3, (short) ((int)LargePrintingArea.StartPosition_Fixed + num7 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;

                        case 3:
                            flag7 = Print_Routine(buffer4, AreaEditMode.Text, num4, (short) ((int)SmallPrintingArea.StartPosition_Fixed + num8 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;
                    }
                    // Success marks the area as done; the next loop pass then finds the next
                    // pending area or 4.
                    if (flag7)
                    {
                        flagArray[blockToPrintNext] = false;
                    }
                    else
                    {
                        // Same report as the rotation branch, except that there is no
                        // rotation-step item because Print_Routine has no such output.
                        if (messageString != "")
                        {
                            flag = true;
                        }
                        if (localSensorState3)
                        {
                            flag = true;
                            builder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                        }
                        if (localSensorState2 && !localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Carriage Not At Home Position.");
                        }
                        if (localSensorState4)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("CarriageCannotHome"));
                        }
                        if (localSensorState5)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append(manager.GetString("RibbonDepleted"));
                        }
                        if (localSensorState1)
                        {
                            if (flag)
                            {
                                builder.Append("\n\n");
                            }
                            flag = true;
                            builder.Append("Current Print Has Stopped Abruptly.");
                        }
                        if (flag)
                        {
                            if (messageString != "")
                            {
                                if (builder.ToString() != "")
                                {
                                    builder.Insert(0, messageString);
                                }
                                else
                                {
                                    builder.Append(messageString);
                                }
                            }
                            MessageBox.Show(builder.ToString(), "Print Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        return;
                    }
                }
            }
            Array.Clear(buffer, 0, buffer.Length);
            Array.Clear(buffer2, 0, buffer2.Length);
            Array.Clear(buffer3, 0, buffer3.Length);
            Array.Clear(buffer4, 0, buffer4.Length);
        }

        /// <summary>
        /// Prints up to four areas produced by PrintingArea.RawData and returns true when all
        /// pending areas are printed or there is nothing to print, and false on failure or cancel.
        /// Error texts come from the resource file, including the ones the test flows write as
        /// literals. The cancel flag is checked after every step that completed.
        /// </summary>
        public static bool USBFlowControl(short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, PrintingArea PA1, PrintingArea PA2, PrintingArea PA3, PrintingArea PA4, short startPosOffset, short restTime, byte printIntensity, byte repeatPrint, byte t, byte w, byte a, byte b, byte c)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool[] flagArray = new bool[4];
            bool localSensorState1 = false;
            bool localSensorState2 = false;
            bool localSensorState3 = false;
            bool localSensorState4 = false;
            bool localSensorState5 = false;
            short localSensorState6 = 0;
            string messageString = "";
            bool flag = false;
            StringBuilder stringBuilder = new StringBuilder();
            // Fallback revision used when the reply does not overwrite it; GetFWRevision_Command
            // sets the same defaults before each read.
            byte majRev = 2;
            byte minRev = 0;
            string messageString1 = "";
            // The revision is read before any area data is built, because RawData takes majRev and
            // minRev as inputs.
            if (!Get_FWRevision_Routine(out messageString1, ref majRev, ref minRev))
            {
                // Any failure here shows the ResetPrinter text, even when the routine produced its
                // own message.
                MessageBox.Show(manager.GetString("ResetPrinter"), manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            byte[] buffer;
            uint nLen1;
            short startpos1;
            // Each area produces its image, its length and its area-specific start offset; a
            // length of 0 means the area has nothing to print.
            PA1.RawData(out buffer, out nLen1, out startpos1, majRev, minRev, t, w, a, b, c);
            byte[] buffer2;
            uint nLen2;
            short startpos2;
            PA2.RawData(out buffer2, out nLen2, out startpos2, majRev, minRev, t, w, a, b, c);
            byte[] buffer3;
            uint nLen3;
            short startpos3;
            PA3.RawData(out buffer3, out nLen3, out startpos3, majRev, minRev, t, w, a, b, c);
            byte[] buffer4;
            uint nLen4;
            short startpos4;
            PA4.RawData(out buffer4, out nLen4, out startpos4, majRev, minRev, t, w, a, b, c);
            // An area is pending only when RawData gave it a non-zero length.
            if (nLen1 > 0)
                flagArray[0] = true;
            if (nLen2 > 0)
                flagArray[1] = true;
            if (nLen3 > 0)
                flagArray[2] = true;
            if (nLen4 > 0)
                flagArray[3] = true;
            // Returns true, not false, when nothing is pending, so the caller treats an empty job
            // as a completed one after the warning.
            if (!flagArray[0] && !flagArray[1] && (!flagArray[2] && !flagArray[3]))
            {
                MessageBox.Show(manager.GetString("NothingToPrint"), manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
            // Checked before every hardware step, so a cancel stops the job before the next
            // command and no half-started step is left behind.
            if (USBComms.cancelPrint)
                return false;
            // Here localSensorState4 receives the carriagenotbacktohomeposition flag; the test
            // flows use localSensorState3 for the same thing.
            if (!USBComms.Carriage_Home_Reinitialize_Status_Routine(ref localSensorState4, out messageString))
            {
                if (localSensorState4)
                {
                    MessageBox.Show(messageString + "\n\n" + manager.GetString("CarriageMoveFail"), manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (messageString != "")
                {
                    MessageBox.Show(messageString, manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            if (USBComms.cancelPrint)
                return false;
            bool otherSensorStatus = false;
            // localSensorState3 receives the cartridge flag and localSensorState5 the ribbon-end
            // flag; both are cleared before the loop.
            if (!USBComms.Test_Sensors_Routine(ref localSensorState3, ref localSensorState5, ref otherSensorStatus, out messageString))
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            if (USBComms.cancelPrint)
                return false;
            bool eepromStatus = false;
            if (!USBComms.Verify_EEprom_Routine(ref eepromStatus, out messageString))
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            // Writes the one intensity byte to EEPROM address 59 (0x3b) before any area is
            // printed.
            if (!USBComms.WriteEEpromData_Routine((byte)EEprom_Address.PrintCategory, (byte) 1, new byte[1]
      {
        printIntensity
      }, out messageString))
            {
                if (messageString != "")
                {
                    MessageBox.Show(messageString, manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            if (USBComms.cancelPrint)
                return false;
            byte blockPositionNow = 0;
            byte blockToPrintNext = 0;
            bool flag1 = false;
            bool flag2 = false;
            // Same rotate-or-print state machine as the test flows; the only return true inside it
            // is after the final rotation to position 4.
            while ((int)blockPositionNow < 4)
            {
                while ((int)blockToPrintNext < 4 && !flagArray[(int)blockToPrintNext])
                    ++blockToPrintNext;
                if ((int)blockToPrintNext > (int)blockPositionNow)
                {
                    localSensorState1 = false;
                    localSensorState2 = false;
                    localSensorState3 = false;
                    localSensorState4 = false;
                    localSensorState5 = false;
                    localSensorState6 = 0;
                    flag1 = USBComms.Rotation_Routine(blockPositionNow, blockToPrintNext, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, ref localSensorState6, out messageString);
                    if (flag1)
                    {
                        blockPositionNow = blockToPrintNext;
                        // Position 4 is only reached after the last pending area was printed and
                        // the disc made its final turn.
                        if ((int)blockPositionNow == 4)
                        {
                            return true;
                        }
                        if (USBComms.cancelPrint)
                            return false;
                    }
                    else
                    {
                        // The report is assembled in the same order as the test flows, with
                        // resource texts instead of literals.
                        if (messageString != "")
                            flag = true;
                        if (localSensorState3)
                        {
                            flag = true;
                            stringBuilder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                        }
                        if (localSensorState2 && !localSensorState4)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("CarriageNotHome"));
                        }
                        if (localSensorState4)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("CarriageCannotHome"));
                        }
                        if (localSensorState5)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("RibbonDepleted"));
                        }
                        if ((int)localSensorState6 != 0)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("RotationStopped"));
                        }
                        if (localSensorState1)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("PrintStopped"));
                        }
                        // The report is shown only when some flag or message explains the failure;
                        // otherwise the rotation failure ends silently with false.
                        if (flag)
                        {
                            if (messageString != "")
                            {
                                if (stringBuilder.ToString() != "")
                                    stringBuilder.Insert(0, messageString);
                                else
                                    stringBuilder.Append(messageString);
                            }
                            MessageBox.Show(stringBuilder.ToString(), manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        return false;
                    }
                }
                else
                {
                    localSensorState1 = false;
                    localSensorState2 = false;
                    localSensorState3 = false;
                    localSensorState4 = false;
                    localSensorState5 = false;
                    // The print mode comes from each PrintingArea, so non-Text areas print once
                    // regardless of repeatPrint.
                    switch (blockToPrintNext)
                    {
                        case 0:
                            // Base 0x44a for areas 0 and 2 and 0x4ea for areas 1 and 3, plus the
                            // area's own offset from RawData plus the global startPosOffset. For
                            // area 1 with startpos2 = 10 and startPosOffset = 5: 1258 + 10 + 5 =
                            // 1273.
                            flag2 = USBComms.Print_Routine(buffer, PA1.PrintAreaType, nLen1, (short) ((int)LargePrintingArea.StartPosition_Fixed + startpos1 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;
                        case 1:
                            flag2 = USBComms.Print_Routine(buffer2, PA2.PrintAreaType, nLen2, (short) ((int)SmallPrintingArea.StartPosition_Fixed + startpos2 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;
                        case 2:
                            flag2 = USBComms.Print_Routine(buffer3, PA3.PrintAreaType, nLen3, (short) ((int)LargePrintingArea.StartPosition_Fixed + startpos3 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;
                        case 3:
                            flag2 = USBComms.Print_Routine(buffer4, PA4.PrintAreaType, nLen4, (short) ((int)SmallPrintingArea.StartPosition_Fixed + startpos4 + startPosOffset), Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime, repeatPrint, ref localSensorState1, ref localSensorState2, ref localSensorState3, ref localSensorState4, ref localSensorState5, out messageString);
                            break;
                    }
                    if (flag2)
                    {
                        // The cancel check comes after the flag is cleared, so a cancel here
                        // leaves the area recorded as printed.
                        flagArray[(int)blockToPrintNext] = false;
                        if (USBComms.cancelPrint)
                            return false;
                    }
                    else
                    {
                        if (messageString != "")
                            flag = true;
                        if (localSensorState3)
                        {
                            flag = true;
                            stringBuilder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                        }
                        if (localSensorState2 && !localSensorState4)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("CarriageNotHome"));
                        }
                        if (localSensorState4)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("CarriageCannotHome"));
                        }
                        if (localSensorState5)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("RibbonDepleted"));
                        }
                        if (localSensorState1)
                        {
                            if (flag)
                                stringBuilder.Append("\n\n");
                            flag = true;
                            stringBuilder.Append(manager.GetString("PrintStopped"));
                        }
                        // With no flag and no message the area stays pending, and unless cancel is
                        // set the next loop pass prints the same area again.
                        if (flag)
                        {
                            if (messageString != "")
                            {
                                if (stringBuilder.ToString() != "")
                                    stringBuilder.Insert(0, messageString);
                                else
                                    stringBuilder.Append(messageString);
                            }
                            MessageBox.Show(stringBuilder.ToString(), manager.GetString("PrintStatus"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if (USBComms.cancelPrint)
                            return false;
                    }
                }
            }
            Array.Clear(buffer, 0, buffer.Length);
            Array.Clear(buffer2, 0, buffer2.Length);
            Array.Clear(buffer3, 0, buffer3.Length);
            Array.Clear(buffer4, 0, buffer4.Length);
            return false;
        }

        /// <summary>
        /// Sends the status-reinitialize command and waits for an acknowledgement, returning 1 on
        /// success and -1 on failure. A failed write returns at once; a failed or refused reply
        /// resends the whole command, up to three attempts in all. The other _Command helpers
        /// follow the same pattern.
        /// </summary>
        private static sbyte Reinitialize_Status_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_ReinitializeStatus();
                // A write failure means the pipe could not be opened or written, and resending
                // would not help, so the loop is left without retrying.
                if (!USBComms.HandleWrite(writeResult, "Send_ReinitializeStatus()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                // Only an acknowledgement reply (6) breaks out; a refusal, a bad header or a read
                // error counts as a failed attempt.
                if (USBComms.HandleReadACKNAK(readResult, "Send_ReinitializeStatus()"))
                {
                    break;
                }
                // Three failures give attempts values 1, 2, 3 and the loop ends.
                attempts++;
            }
            while (attempts < 3);
            // attempts reaches 3 only after three failed replies; a break on any attempt leaves it at
            // 0, 1 or 2.
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Requests the firmware revision and retries the read up to three times. majRev and minRev
        /// are changed only by an acknowledged reply, so a failure leaves them at 2 and 0.
        /// </summary>
        private static sbyte GetFWRevision_Command(ref byte majRev, ref byte minRev)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            // Reset on every call, so a value left in the caller's variables never survives a
            // failed read.
            majRev = 2;
            minRev = 0;
            do
            {
                writeResult = USBComms.Send_GetFWRevision();
                if (!USBComms.HandleWrite(writeResult, "Send_GetFWRevision()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_FWRevision(ref majRev, ref minRev);
                if (USBComms.HandleRead_FWRevision(readResult, "Send_GetFWRevision()", ref majRev, ref minRev))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Requests the ribbon type with the same three-attempt retry. Read_RibbonType sets
        /// ribbonType from any acknowledged reply, even one outside 0 to 2, and that reply still
        /// counts as a failed attempt.
        /// </summary>
        private static sbyte GetRibbonType_Command(ref byte ribbonType)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            // The value stays 4 only when no acknowledged ribbon reply was read.
            ribbonType = 4;
            do
            {
                writeResult = USBComms.Send_GetRibbonType();
                if (!USBComms.HandleWrite(writeResult, "Send_GetRibbonType()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_RibbonType(ref ribbonType);
                if (USBComms.HandleRead_RibbonType(readResult, "Send_GetRibbonType()", ref ribbonType))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Checks printer status and, unless it reports a fatal condition with a known cause, reads
        /// the firmware revision into majRev and minRev. A failed status read returns false with an
        /// empty message, unlike the other routines, which report a lost connection.
        /// </summary>
        public static bool Get_FWRevision_Routine(out string messageString, ref byte majRev, ref byte minRev)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            // The starting value is overwritten by the first command result before it is ever
            // compared.
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            bool carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                return false;
            }
            // Cause flags are only looked at when the fatal-error bit is set; without it the
            // revision is read whatever the other bits say.
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    // messageState puts the blank-line separator before every item except the
                    // first, so two causes come out as "A\n\nB".
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
            }
            // Reached when there is no fatal error, or a fatal error with none of the three known
            // causes.
            commandResult = USBComms.GetFWRevision_Command(ref majRev, ref minRev);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the carriage-home command with the usual three-attempt acknowledgement retry.
        /// </summary>
        private static sbyte Carriage_Home_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_CarriageHome();
                if (!USBComms.HandleWrite(writeResult, "Send_CarriageHome()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_CarriageHome()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Reads status, refuses to move the carriage when a fatal cause is reported, sends the
        /// home command and reads status again. It returns false with an empty message when the
        /// carriage still reports that it cannot return home.
        /// </summary>
        public static bool Carriage_Home_Routine(ref bool carriagenotbacktohomeposition, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            // Cleared here and again before every status read, because Get_Status_Command leaves
            // it as it is when no status is acknowledged.
            carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            bool detectnocd = false;
            // The carriagenotbacktohomeposition output is passed straight into the sixth position,
            // so the caller sees the value from the last status read.
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
            }
            // Only sent after the first status shows no blocking cause, so the carriage is not
            // moved while the printer reports no power or an EEPROM error.
            commandResult = USBComms.Carriage_Home_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // Cleared again so the post-move status reflects only the printer's state after
            // homing.
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }

                // With the fatal bit set but no message-worthy cause, failure is decided by the
                // home flag alone, and the caller reads that flag to tell the user.
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same pre-check and home move as Carriage_Home_Routine, followed by a reinitialize-status
        /// command and a third status read. Both status reads after a command report a carriage
        /// that cannot home as a message. All three print flows call this first.
        /// </summary>
        public static bool Carriage_Home_Reinitialize_Status_Routine(ref bool carriagenotbacktohomeposition, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
            }
            // Sent only after the pre-check passes, for the same reason as in
            // Carriage_Home_Routine.
            commandResult = USBComms.Carriage_Home_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                // After the move, a carriage that cannot return home becomes message text and not
                // a silent false, so the caller's message is not empty in this case.
                if (carriagenotbacktohomeposition)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CarriageCannotHome"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
            }
            // Both values are reset before reuse; the result of Reinitialize_Status_Command
            // overwrites commandResult on the next line.
            commandResult = 37;
            activeSteps = 0;
            // Sent after homing so the printer's status is reinitialized before the final status
            // read.
            commandResult = USBComms.Reinitialize_Status_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // The final status uses the same four checks as the post-home read; only when all are
            // clear does the routine succeed.
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (carriagenotbacktohomeposition)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CarriageCannotHome"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
            }

            return true;
        }

        /// <summary>
        /// Reads status, sends the sensor-test command and reads status again, turning the second
        /// status into messages for cartridge, ribbon and disc problems. cartridgenotpresent,
        /// endofribbon and detectnocd come back to the caller with the values from the last status
        /// read.
        /// </summary>
        public static bool Test_Sensors_Routine(ref bool cartridgenotpresent, ref bool endofribbon, ref bool detectnocd, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            bool carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (carriagenotbacktohomeposition)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CarriageCannotHome"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                // A missing disc is reported before the test too, so the sensor test is never sent
                // without a disc.
                if (detectnocd)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CDNotDetected1") + "\n\n" + manager.GetString("CDNotDetected2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
            }
            // The command is sent only when the first status shows no fatal cause.
            commandResult = USBComms.Test_Sensors_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // The caller's three flags are not reset here; the acknowledged status below
            // overwrites them, because HandleReadACKNAKStatus assigns every flag together.
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                // Cartridge and ribbon reports are suppressed when power is missing (no 24 V or
                // powered off), because those flags follow from the power fault.
                if (cartridgenotpresent && !detectNo24V && !poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
                }
                if (carriagenotbacktohomeposition)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CarriageCannotHome"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                // Same suppression as for the cartridge: a ribbon end is only reported when power
                // is present.
                if (endofribbon && !detectNo24V && !poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("RibbonDepleted"));
                }
                if (detectnocd)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CDNotDetected1") + "\n\n" + manager.GetString("CDNotDetected2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
            }

            return true;
        }

        /// <summary>
        /// Checks status, sends the EEPROM verify command and checks status again; an EEPROM error
        /// after the verify becomes the ResetPrinter message. eepromerror comes back with the last
        /// status value.
        /// </summary>
        public static bool Verify_EEprom_Routine(ref bool eepromerror, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            bool carriagenotbacktohomeposition = false;
            eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                // A carriage that cannot home gives false with an empty message, so the caller
                // shows nothing for this case.
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            // Sent only after the first status shows no blocking cause.
            commandResult = USBComms.VerifyEEprom_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                // Only the post-verify status turns the EEPROM flag into a message; the pre-check
                // ignores that flag.
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes numBytes values starting at startAddress after a status pre-check, then checks
        /// status again. writeValues must hold at least numBytes entries or the packet builder
        /// throws.
        /// </summary>
        public static bool WriteEEpromData_Routine(byte startAddress, byte numBytes, byte[] writeValues, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            bool carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                // The powered-off flag adds the power-button text, both before and after the
                // write.
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                // A fatal status whose only cause is the sixth flag returns false with an empty
                // message, so the write is never sent.
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            // The write is acknowledged as a whole; a partial write cannot be told apart from a
            // failed one.
            commandResult = USBComms.WriteEEpromData_Command(startAddress, numBytes, writeValues);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                // The EEPROM error flag adds the reset text only after the write; the pre-check
                // does not test it.
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                    messageString = builder.ToString();
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the sensor-test command with the usual acknowledgement retry. Print_Routine also
        /// calls it directly between repeated passes.
        /// </summary>
        private static sbyte Test_Sensors_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_Test_Sensors();
                if (!USBComms.HandleWrite(writeResult, "Send_Test_Sensors()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_Test_Sensors()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Maps a Read_ACKNAK result to success: only 6 counts. The separate branches for read
        /// errors (-1, -2), bad replies (-3, -4) and refusal (0x15) all return false, so the caller
        /// retries in every case. SendStringSource is not used.
        /// </summary>
        private static bool HandleReadACKNAK(sbyte sbResult, string SendStringSource)
        {
            if (sbResult == (sbyte)ReadACKNAKResult.ACK)
            {
                return true;
            }
            if ((sbResult == (sbyte)ReadACKNAKResult.ReadUnsuccess) || (sbResult == (sbyte)ReadACKNAKResult.UnableToGetHandle))
            {
                return false;
            }
            if ((sbResult == (sbyte)ReadACKNAKResult.ContentNotACKNAK) || (sbResult == (sbyte)ReadACKNAKResult.NotControlHeader))
            {
                return false;
            }
            if (sbResult == (sbyte)ReadACKNAKResult.NAK)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Any negative WriteUSB result (-1 write failed, -2 pipe open failed) is a failure; 1 is
        /// success. SendString is not used.
        /// </summary>
        private static bool HandleWrite(sbyte sbResult, string SendString)
        {
            if (sbResult < 0)
                return false;
            return true;
        }

        /// <summary>
        /// On an acknowledged status, splits the two status bytes into named flags; every other
        /// result returns false without touching any flag. That is why the routines clear their
        /// flags before each status read.
        /// </summary>
        private static bool HandleReadACKNAKStatus(sbyte sbResult, string SendStringSource, ref byte statusByte, ref byte errorByte, ref short rotationSteps, ref bool fatalerror, ref bool blockdatanotfinishedprinting, ref bool carriagenothomeposition, ref bool detectNo24V, ref bool cartridgenotpresent, ref bool carriagenotbacktohomeposition, ref bool eepromerror, ref bool poweroffed, ref bool endofribbon, ref bool detectnocd)
        {
            if (sbResult == (sbyte)ReadStatusResult.ACK)
            {
                // Status byte bits 0, 2 and 3 give fatal error, print unfinished and carriage not
                // home; error byte bits 0 to 6 give the rest. An error byte of 0x22, for example,
                // sets cartridgenotpresent (0x02) and endofribbon (0x20) only.
                fatalerror = (statusByte & (byte)StatusField.FatalError) != 0;
                blockdatanotfinishedprinting = (statusByte & (byte)StatusField.BlockDataNotFinishedPrinting) != 0;
                carriagenothomeposition = (statusByte & (byte)StatusField.CartridgeNotHomePosition) != 0;
                detectNo24V = (errorByte & (byte)ErrorField.DetectNo24V) != 0;
                cartridgenotpresent = (errorByte & (byte)ErrorField.CartridgeNotPresent) != 0;
                carriagenotbacktohomeposition = (errorByte & (byte)ErrorField.CarriageNotBackToHomePosition) != 0;
                eepromerror = (errorByte & (byte)ErrorField.EEpromError) != 0;
                poweroffed = (errorByte & (byte)ErrorField.PowerOFFed) != 0;
                endofribbon = (errorByte & (byte)ErrorField.EndOfRibbon) != 0;
                detectnocd = (errorByte & (byte)ErrorField.DetectNoCD) != 0;
                return true;
            }
            // Read errors, wrong header or acknowledgement bytes (-5, -6, -7) and refusal all make
            // Get_Status_Command resend the status request.
            if ((sbResult == (sbyte)ReadStatusResult.ReadUnsuccess) || (sbResult == (sbyte)ReadStatusResult.UnableToGetHandle))
            {
                return false;
            }
            if ((sbResult == (sbyte)ReadStatusResult.ControlHeaderButNotNAK) || (sbResult == (sbyte)ReadStatusResult.StatusHeaderButNotACK))
            {
                return false;
            }
            if (sbResult == (sbyte)ReadStatusResult.HeaderNotStatusNorControl)
            {
                return false;
            }
            if (sbResult == (sbyte)ReadStatusResult.NAK)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same success test as HandleReadACKNAK; the revision values were already stored by
        /// Read_FWRevision, so nothing is assigned here.
        /// </summary>
        private static bool HandleRead_FWRevision(sbyte sbResult, string SendStringSource, ref byte majRev, ref byte minRev)
        {
            if (sbResult == (sbyte)ReadFWRevisionResult.ACK)
            {
                return true;
            }
            if ((sbResult == (sbyte)ReadFWRevisionResult.ReadUnsuccess) || (sbResult == (sbyte)ReadFWRevisionResult.UnableToGetHandle))
            {
                return false;
            }
            if ((sbResult == (sbyte)ReadFWRevisionResult.ContentNotACKNAK) || (sbResult == (sbyte)ReadFWRevisionResult.NotControlHeader))
            {
                return false;
            }
            if (sbResult == (sbyte)ReadFWRevisionResult.NAK)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only 6 is success. -11 (ribbon type 3) falls to the final false like every other code,
        /// so it also causes a resend.
        /// </summary>
        private static bool HandleRead_RibbonType(sbyte sbResult, string SendStringSource, ref byte ribbonType)
        {
            if (sbResult == (sbyte)ReadRibbonTypeResult.ACK)
            {
                return true;
            }
            if ((sbResult == (sbyte)ReadRibbonTypeResult.ReadUnsuccess) || (sbResult == (sbyte)ReadRibbonTypeResult.UnableToGetHandle))
            {
                return false;
            }
            if (((sbResult == (sbyte)ReadRibbonTypeResult.ContentNotACKNAK) || (sbResult == (sbyte)ReadRibbonTypeResult.NotControlHeader)) || (sbResult == (sbyte)ReadRibbonTypeResult.OutOfRangeUnexpectedError))
            {
                return false;
            }
            if (sbResult == (sbyte)ReadRibbonTypeResult.NAK)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Requests the status block and decodes it into ten flags plus the rotation step count,
        /// retrying up to three times. It returns 1 when a status was acknowledged and -1
        /// otherwise; on -1 every flag keeps the value the caller gave it.
        /// </summary>
        private static sbyte Get_Status_Command(ref bool fatalerror, ref bool blockdatanotfinishedprinting, ref bool carriagenothomeposition, ref bool detectNo24V, ref bool cartridgenotpresent, ref bool carriagenotbacktohomeposition, ref bool eepromerror, ref bool poweroffed, ref bool endofribbon, ref bool detectnocd, ref short rotationSteps)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            // Read_Status writes the status and error bytes only on an acknowledged reply; the
            // flag decoding only uses them in that case.
            byte statusByte = 0;
            byte errorByte = 0;
            // Cleared up front, so a failed status leaves a step count of 0 and not the caller's
            // old value.
            rotationSteps = 0;
            do
            {
                writeResult = USBComms.Send_RequestStatus();
                if (!USBComms.HandleWrite(writeResult, "Send_RequestStatus()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_Status(ref statusByte, ref errorByte, ref rotationSteps);
                // Status and error bytes pass through by ref only so that the decoder can read
                // them.
                if (USBComms.HandleReadACKNAKStatus(readResult, "Send_RequestStatus()", ref statusByte, ref errorByte, ref rotationSteps, ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Sends the print parameters for one area (data size, start position, three on/off timing
        /// pairs, rest time) with the usual acknowledgement retry.
        /// </summary>
        private static sbyte SetPrintInformation_Command(uint datasize, short startpos, short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, short restTime)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_SetPrintInformation(datasize, startpos, Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime);
                if (!USBComms.HandleWrite(writeResult, "Send_SetPrintInformation(datasize,(short)(startpos),Ton1,Toff1,Ton2,Toff2,Ton3,Toff3)"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_SetPrintInformation(datasize,(short)(startpos),Ton1,Toff1,Ton2,Toff2,Ton3,Toff3)"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Sends the EEPROM verify command with the three-attempt acknowledgement retry.
        /// </summary>
        private static sbyte VerifyEEprom_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_VerifyEEProm();
                if (!USBComms.HandleWrite(writeResult, "Send_VerifyEEProm()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_VerifyEEProm()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Builds and sends the EEPROM write packet; the whole packet is rebuilt and resent on each
        /// retry.
        /// </summary>
        private static sbyte WriteEEpromData_Command(byte startAddress, byte numBytes, byte[] writeValues)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_WriteEEpromData(startAddress, numBytes, writeValues);
                if (!USBComms.HandleWrite(writeResult, "Send_WriteEEpromData()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_WriteEEpromData()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Tells the printer to begin the print described by the last SetPrintInformation_Command;
        /// Print_Routine sends the image only after this is acknowledged.
        /// </summary>
        static sbyte StartPrint_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_StartPrint();
                if (!USBComms.HandleWrite(writeResult, "Send_StartPrint()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_StartPrint()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Sends the image on the data pipe with a single write and no acknowledgement read or
        /// retry, so success only means the write call succeeded.
        /// </summary>
        private static sbyte PrintDATA_Command(byte[] pcIoWBuffer, uint datasize)
        {
            sbyte num1 = -99;
            num1 = USBComms.Send_PrintDATA(pcIoWBuffer, datasize);
            if (!USBComms.HandleWrite(num1, "Send_PrintDATA(pcIoWBuffer, datasize)"))
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Prints one area: status pre-check, then for each of repeatPrint + 1 passes it sends the
        /// parameters, starts the print, sends the image and reads status again. Non-Text areas
        /// stop after the first pass. The ref flags return the last status read, so callers can
        /// explain a false result.
        /// </summary>
        public static bool Print_Routine(byte[] pcIoWBuffer, AreaEditMode printAreaType, uint datasize, short startpos, short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, short restTime, byte repeatPrint, ref bool blockdatanotfinishedprinting, ref bool carriagenothomeposition, ref bool cartridgenotpresent, ref bool carriagenotbacktohomeposition, ref bool endofribbon, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            bool detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // With the fatal bit set, known causes become text; without it, only a carriage that
            // is not home blocks the print, silently, and the caller then reports it from the
            // carriagenothomeposition flag.
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                // A ribbon end marks failure without adding text, because the caller adds the
                // RibbonDepleted text from the endofribbon flag it receives.
                if (endofribbon)
                {
                    messageState = true;
                }
                if (detectnocd)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CDNotDetected1") + "\n\n" + manager.GetString("CDNotDetected2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                // Fatal with no listed cause but a carriage that cannot home: false with an empty
                // message, and the caller reports it from the flag.
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            else if (carriagenothomeposition)
            {
                // Reached only when the fatal bit is clear and the carriage is not at home.
                return false;
            }
            if (USBComms.cancelPrint)
                return false;
            // repeatPrint is a byte and i is an int, so the loop runs 1 to 256 passes without
            // overflow. For example, repeatPrint = 2 gives passes 0, 1 and 2 for a Text area.
            for (int i = 0; i < (repeatPrint + 1); i++)
            {
                // The parameters are sent again on every pass, so each repeat prints the same area
                // at the same start position.
                commandResult = USBComms.SetPrintInformation_Command(datasize, startpos, Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, restTime);
                if (commandResult == (sbyte)CommandResult.Fail)
                {
                    builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                    messageString = builder.ToString();
                    return false;
                }
                if (USBComms.cancelPrint)
                    return false;
                // Must follow the parameter packet; the printer is started before any image data
                // is sent.
                commandResult = USBComms.StartPrint_Command();
                if (commandResult == (sbyte)CommandResult.Fail)
                {
                    builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                    messageString = builder.ToString();
                    return false;
                }
                if (USBComms.cancelPrint)
                    return false;
                // datasize bytes of pcIoWBuffer are written; pcIoWBuffer must hold at least that
                // many bytes.
                commandResult = USBComms.PrintDATA_Command(pcIoWBuffer, datasize);
                if (commandResult == (sbyte)CommandResult.Fail)
                {
                    builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                    messageString = builder.ToString();
                    return false;
                }
                if (USBComms.cancelPrint)
                    return false;
                // Cleared so this pass's status does not carry over flags from the pre-check or
                // from the previous pass.
                fatalerror = false;
                blockdatanotfinishedprinting = false;
                carriagenothomeposition = false;
                detectNo24V = false;
                cartridgenotpresent = false;
                carriagenotbacktohomeposition = false;
                eepromerror = false;
                poweroffed = false;
                endofribbon = false;
                detectnocd = false;
                commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
                if (commandResult == (sbyte)CommandResult.Fail)
                {
                    builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                    messageString = builder.ToString();
                    return false;
                }
                if (fatalerror)
                {
                    if (detectNo24V)
                    {
                        if (messageState)
                        {
                            builder.Append("\n\n");
                        }
                        messageState = true;
                        builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                    }
                    if (eepromerror)
                    {
                        if (messageState)
                        {
                            builder.Append("\n\n");
                        }
                        messageState = true;
                        builder.Append(manager.GetString("ResetPrinter"));
                    }
                    if (poweroffed)
                    {
                        if (messageState)
                        {
                            builder.Append("\n\n");
                        }
                        messageState = true;
                        builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                    }
                    if (endofribbon)
                    {
                        messageState = true;
                    }
                    if (detectnocd)
                    {
                        if (messageState)
                        {
                            builder.Append("\n\n");
                        }
                        messageState = true;
                        builder.Append(manager.GetString("CDNotDetected1") + "\n\n" + manager.GetString("CDNotDetected2"));
                    }
                    if (messageState)
                    {
                        messageString = builder.ToString();
                        return false;
                    }
                    messageString = "";
                    if (carriagenotbacktohomeposition)
                    {
                        return false;
                    }
                }
                else if (carriagenothomeposition)
                {
                    return false;
                }
                if (USBComms.cancelPrint)
                    return false;
                // Only Text areas are printed repeatedly; any other type returns after its first
                // pass.
                if (printAreaType != AreaEditMode.Text)
                {
                    return true;
                }
                // A sensor test is sent between repeats but not after the last pass. With
                // repeatPrint = 2 it is sent after passes 0 and 1.
                if (i != repeatPrint)
                {
                    commandResult = USBComms.Test_Sensors_Command();
                    if (commandResult == (sbyte)CommandResult.Fail)
                    {
                        builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                        messageString = builder.ToString();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Moves the carriage to startpos by sending a print setup with fixed small data size and
        /// timing values, then a start command; no image is sent. Only a failed status read or
        /// command makes it return false.
        /// </summary>
        public static bool MoveCarriage_Routine(short startpos, ref bool blockdatanotfinishedprinting, ref bool carriagenothomeposition, ref bool carriagenotbacktohomeposition, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
            }
            // Only startpos varies; the data size of 10 and the timing values of 1 are fixed for
            // every move.
            commandResult = USBComms.SetPrintInformation_Command(10, startpos, 1, 1, 1, 1, 1, 1, 1);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // The move happens on the start command; no image data follows.
            commandResult = USBComms.StartPrint_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two-byte command packet with the same 0x1b lead byte that every packet on the command
        /// pipe uses; the reply is read by VerifyEEprom_Command.
        /// </summary>
        public static sbyte Send_VerifyEEProm()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x43 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Two-byte start command; the printer then expects the image on the data pipe.
        /// </summary>
        public static sbyte Send_StartPrint()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x50 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Two-byte status request; the six-byte reply is parsed by Read_Status.
        /// </summary>
        public static sbyte Send_RequestStatus()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x53 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Builds the 25-byte parameter packet. Multi-byte fields are little-endian; bytes 9 and 10
        /// stay zero. The layout is two lead bytes, a 1 at byte 2, start position, data size, then
        /// each timing value as two bytes.
        /// </summary>
        public static sbyte Send_SetPrintInformation(uint datasize, short startposition, short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, short restTime)
        {
            sbyte num2;
            uint nLen = 0x19;
            byte[] pcIoWBuffer = new byte[0x19];
            pcIoWBuffer[0] = 0x1b;
            pcIoWBuffer[1] = 0x44;
            pcIoWBuffer[2] = 1;
            // For a start position of 0x44f, byte 3 is 0x4f and byte 4 is 0x04. A negative short
            // is sign-extended before masking, so its high byte still comes out correctly, for
            // example 0xFF for -1.
            pcIoWBuffer[3] = (byte)(startposition & 0xff);
            pcIoWBuffer[4] = (byte)((startposition & 0xff00) >> 8);
            // Data size takes four bytes, low byte first: 0x00012345 becomes 0x45, 0x23, 0x01,
            // 0x00.
            pcIoWBuffer[5] = (byte)(datasize & 0xff);
            pcIoWBuffer[6] = (byte)((datasize & 0xff00) >> 8);
            pcIoWBuffer[7] = (byte)((datasize & 0xff0000) >> 0x10);
            pcIoWBuffer[8] = (byte)((datasize & 0xff000000) >> 0x18);
            // Timing pairs follow in the order Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, each low
            // byte first, ending with restTime in bytes 23 and 24.
            pcIoWBuffer[11] = (byte)(Ton1 & 0xff);
            pcIoWBuffer[12] = (byte)((Ton1 & 0xff00) >> 8);
            pcIoWBuffer[13] = (byte)(Toff1 & 0xff);
            pcIoWBuffer[14] = (byte)((Toff1 & 0xff00) >> 8);
            pcIoWBuffer[15] = (byte)(Ton2 & 0xff);
            pcIoWBuffer[0x10] = (byte)((Ton2 & 0xff00) >> 8);
            pcIoWBuffer[0x11] = (byte)(Toff2 & 0xff);
            pcIoWBuffer[0x12] = (byte)((Toff2 & 0xff00) >> 8);
            pcIoWBuffer[0x13] = (byte)(Ton3 & 0xff);
            pcIoWBuffer[20] = (byte)((Ton3 & 0xff00) >> 8);
            pcIoWBuffer[0x15] = (byte)(Toff3 & 0xff);
            pcIoWBuffer[0x16] = (byte)((Toff3 & 0xff00) >> 8);
            pcIoWBuffer[0x17] = (byte)(restTime & 0xff);
            pcIoWBuffer[0x18] = (byte)((restTime & 0xff00) >> 8);
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Two-byte finish command; no retry wrapper for it appears here.
        /// </summary>
        public static sbyte Send_FinishPrinting()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 70 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_DeviceReset()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x45 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_ChangeCartridge()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x47 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_ChangeCartridgeFinish()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x48 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Two-byte reinitialize-status command used by Reinitialize_Status_Command.
        /// </summary>
        public static sbyte Send_ReinitializeStatus()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x49 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Builds a packet of two lead bytes, the address, the count, then the values. writeValues
        /// needs at least numBytes entries, or the copy loop throws IndexOutOfRangeException.
        /// </summary>
        public static sbyte Send_WriteEEpromData(byte startAddress, byte numBytes, byte[] writeValues)
        {
            sbyte num2;
            // numBytes is a byte, so the packet is 4 to 259 bytes long. The intensity write gives
            // 0x1b, 0x4b, 0x3b, 0x01 and the intensity byte.
            uint nLen = 4u + numBytes;
            byte[] pcIoWBuffer = new byte[nLen];
            pcIoWBuffer[0] = 0x1b;
            pcIoWBuffer[1] = 0x4b;
            pcIoWBuffer[2] = startAddress;
            pcIoWBuffer[3] = numBytes;
            // i runs from 4 to nLen - 1, so writeValues[0] through writeValues[numBytes - 1] are
            // copied.
            for (uint i = 4; i < nLen; i++)
            {
                pcIoWBuffer[(int)i] = writeValues[i - 4];
            }
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_RequestEEpromData()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x4c };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_Test_Sensors()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x4d };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_CarriageHome()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x4e };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_GetRibbonType()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x69 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        public static sbyte Send_GetFWRevision()
        {
            sbyte num2;
            uint nLen = 2;
            byte[] pcIoWBuffer = new byte[] { 0x1b, 0x71 };
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// The only write to the data pipe; the image goes out unchanged and in one write.
        /// </summary>
        public static sbyte Send_PrintDATA(byte[] pcIoWBuffer, uint nLen)
        {
            sbyte num2 = USBComms.WriteUSB(USBComms.szEP1out, pcIoWBuffer, nLen);
            return num2;
        }

        /// <summary>
        /// Builds a 14-byte packet of two lead bytes followed by six timing values, each low byte
        /// first; unlike the print setup it carries no position or size.
        /// </summary>
        public static sbyte Send_DemoPrint(short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3)
        {
            sbyte num2;
            uint nLen = 14;
            byte[] pcIoWBuffer = new byte[14];
            pcIoWBuffer[0] = 0x1b;
            pcIoWBuffer[1] = 0x41;
            pcIoWBuffer[2] = (byte)(Ton1 & 0xff);
            pcIoWBuffer[3] = (byte)((Ton1 & 0xff00) >> 8);
            pcIoWBuffer[4] = (byte)(Toff1 & 0xff);
            pcIoWBuffer[5] = (byte)((Toff1 & 0xff00) >> 8);
            pcIoWBuffer[6] = (byte)(Ton2 & 0xff);
            pcIoWBuffer[7] = (byte)((Ton2 & 0xff00) >> 8);
            pcIoWBuffer[8] = (byte)(Toff2 & 0xff);
            pcIoWBuffer[9] = (byte)((Toff2 & 0xff00) >> 8);
            pcIoWBuffer[10] = (byte)(Ton3 & 0xff);
            pcIoWBuffer[11] = (byte)((Ton3 & 0xff00) >> 8);
            pcIoWBuffer[12] = (byte)(Toff3 & 0xff);
            pcIoWBuffer[13] = (byte)((Toff3 & 0xff00) >> 8);
            return USBComms.WriteUSB(USBComms.szEP3out, pcIoWBuffer, nLen);
        }

        /// <summary>
        /// Sends the demo-print packet with the usual three-attempt acknowledgement retry.
        /// </summary>
        private static sbyte DemoPrint_Command(short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_DemoPrint(Ton1, Toff1, Ton2, Toff2, Ton3, Toff3);
                if (!USBComms.HandleWrite(writeResult, "Send_DemoPrint()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_DemoPrint()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Runs a demo print without any status checks; the only failure it reports is a command
        /// that was not acknowledged, shown as the not-connected text.
        /// </summary>
        public static bool DemoPrint_Routine(short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            sbyte commandResult = 0x25;
            commandResult = USBComms.DemoPrint_Command(Ton1, Toff1, Ton2, Toff2, Ton3, Toff3);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                messageString = manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2");
                return false;
            }
            messageString = "";
            return true;
        }

        /// <summary>
        /// Sends the rotate packet for the move from blockPositionNow to blockToPrintNext, with the
        /// usual acknowledgement retry.
        /// </summary>
        private static sbyte Rotation_Command(byte blockPositionNow, byte blockToPrintNext)
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_Rotate(blockPositionNow, blockToPrintNext);
                if (!USBComms.HandleWrite(writeResult, "Send_Rotate(blockPositionNow, blockToPrintNext)"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_Rotate(blockPositionNow, blockToPrintNext)"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Checks status, rotates the disc from one area to another and checks status again.
        /// rotationSteps and the four ref flags come back from the last status read, which the flow
        /// methods turn into their error report.
        /// </summary>
        public static bool Rotation_Routine(byte blockPositionNow, byte blockToPrintNext, ref bool blockdatanotfinishedprinting, ref bool carriagenothomeposition, ref bool cartridgenotpresent, ref bool carriagenotbacktohomeposition, ref bool endofribbon, ref short rotationSteps, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            rotationSteps = 0;
            bool fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            bool detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            endofribbon = false;
            bool detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref rotationSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // Fatal with unfinished print data or remaining rotation steps stops the move before
            // any text is built; a non-fatal status blocks only when the carriage is not at home.
            if (fatalerror)
            {
                if (blockdatanotfinishedprinting)
                {
                    return false;
                }
                // A non-zero step count under a fatal status means an earlier rotation did not
                // finish; the caller reports this through its rotation-step variable.
                if (rotationSteps != 0)
                {
                    return false;
                }
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                // A ribbon end blocks the move without adding text; the caller adds the ribbon
                // text from the endofribbon flag.
                if (endofribbon)
                {
                    messageState = true;
                }
                if (detectnocd)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CDNotDetected1") + "\n\n" + manager.GetString("CDNotDetected2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            else if (carriagenothomeposition)
            {
                return false;
            }
            // The packet carries the distance as (to - from) steps, so it never holds an absolute
            // position.
            commandResult = USBComms.Rotation_Command(blockPositionNow, blockToPrintNext);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            // rotationSteps is overwritten by this read, so the caller sees the count after the
            // move and not the one from before it.
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref rotationSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // After the move only the fatal-with-cause cases fail; a non-zero step count on its
            // own no longer blocks.
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (endofribbon)
                {
                    messageState = true;
                }
                if (detectnocd)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("CDNotDetected1") + "\n\n" + manager.GetString("CDNotDetected2"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a five-byte rotate packet: two lead bytes, a zero, and the step count low byte
        /// first.
        /// </summary>
        public static sbyte Send_Rotate(byte fromBlock, byte toBlock)
        {
            byte[] buffer;
            uint nLen = 5;
            sbyte num2;
            // Steps are 0x9c (156) per area of difference. From 0 to 2 gives 312 = 0x138, sent as
            // 0x38, 0x01; from 1 to 4 gives 468 = 0x1d4, sent as 0xd4, 0x01.
            short num3 = (short)((toBlock - fromBlock) * PrintHead.Rotate90degSteps);
            buffer = new byte[] { 0x1b, 0x54, 0, (byte)(num3 & 0xff), (byte)((num3 & 0xff00) >> 8) };
            return USBComms.WriteUSB(USBComms.szEP3out, buffer, nLen);
        }

        /// <summary>
        /// Sends the cartridge-change start command with the usual acknowledgement retry.
        /// </summary>
        private static sbyte Change_Cartridge_Start_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_ChangeCartridge();
                if (!USBComms.HandleWrite(writeResult, "Send_ChangeCartridge()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_ChangeCartridge()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Checks status and, unless blocked, sends the cartridge-change start command, then reads
        /// status again with a cleared message. When checkCDpresent is set and a fatal status
        /// reports no disc, it returns true without sending anything. detectnocd and
        /// carriagenothomeposition come back from the last status read.
        /// </summary>
        public static bool Change_Cartridge_Start_Routine(ref bool detectnocd, ref bool carriagenothomeposition, bool checkCDpresent, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            bool detectNo24V = false;
            bool cartridgenotpresent = false;
            bool carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            bool endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                // The no-disc shortcut only applies under a fatal status; without the fatal bit
                // the command is always sent.
                if ((detectnocd && checkCDpresent))
                {
                    return true;
                }
            }
            commandResult = USBComms.Change_Cartridge_Start_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // The report is rebuilt from scratch, so only the post-command status decides what the
            // caller reads.
            messageState = false;
            builder.Remove(0, builder.Length);
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the cartridge-change finish command with the usual acknowledgement retry.
        /// </summary>
        private static sbyte Change_Cartridge_Finish_Command()
        {
            sbyte writeResult = -99;
            sbyte readResult = -99;
            byte attempts = 0;
            do
            {
                writeResult = USBComms.Send_ChangeCartridgeFinish();
                if (!USBComms.HandleWrite(writeResult, "Send_ChangeCartridgeFinish()"))
                {
                    return (sbyte)CommandResult.Fail;
                }
                readResult = USBComms.Read_ACKNAK();
                if (USBComms.HandleReadACKNAK(readResult, "Send_ChangeCartridgeFinish()"))
                {
                    break;
                }
                attempts++;
            }
            while (attempts < 3);
            if (attempts == 3)
            {
                return (sbyte)CommandResult.Fail;
            }
            return (sbyte)CommandResult.Success;
        }

        /// <summary>
        /// Checks status, sends the cartridge-change finish command and checks status again. A
        /// carriage that cannot home returns false with an empty message, and the four ref flags
        /// carry the last status for the caller to explain.
        /// </summary>
        public static bool Change_Cartridge_Finish_Routine(ref bool carriagenotbacktohomeposition, ref bool cartridgenotpresent, ref bool endofribbon, ref bool detectnocd, out string messageString)
        {
            CultureInfo info = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", System.Reflection.Assembly.GetExecutingAssembly());
            bool messageState = false;
            StringBuilder builder = new StringBuilder();
            messageString = "";
            sbyte commandResult = 0x25;
            short activeSteps = 0;
            bool fatalerror = false;
            bool blockdatanotfinishedprinting = false;
            bool carriagenothomeposition = false;
            bool detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            bool eepromerror = false;
            bool poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }
            commandResult = USBComms.Change_Cartridge_Finish_Command();
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            fatalerror = false;
            blockdatanotfinishedprinting = false;
            carriagenothomeposition = false;
            detectNo24V = false;
            cartridgenotpresent = false;
            carriagenotbacktohomeposition = false;
            eepromerror = false;
            poweroffed = false;
            endofribbon = false;
            detectnocd = false;
            commandResult = USBComms.Get_Status_Command(ref fatalerror, ref blockdatanotfinishedprinting, ref carriagenothomeposition, ref detectNo24V, ref cartridgenotpresent, ref carriagenotbacktohomeposition, ref eepromerror, ref poweroffed, ref endofribbon, ref detectnocd, ref activeSteps);
            if (commandResult == (sbyte)CommandResult.Fail)
            {
                builder.Append(manager.GetString("NotConnected1") + "\n" + manager.GetString("NotConnected2"));
                messageString = builder.ToString();
                return false;
            }
            // The separator state and the text are reset so that the final report reflects only
            // the status read after the finish command.
            messageState = false;
            builder.Remove(0, builder.Length);
            if (fatalerror)
            {
                if (detectNo24V)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("MainSwitchOFF1") + "\n\n" + manager.GetString("MainSwitchOFF2"));
                }
                if (poweroffed)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("PowerButtonOFF1") + "\n\n" + manager.GetString("PowerButtonOFF2"));
                }
                if (eepromerror)
                {
                    if (messageState)
                    {
                        builder.Append("\n\n");
                    }
                    messageState = true;
                    builder.Append(manager.GetString("ResetPrinter"));
                }
                if (messageState)
                {
                    messageString = builder.ToString();
                    return false;
                }
                messageString = "";
                if (carriagenotbacktohomeposition)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads a four-byte revision reply. A read error returns the ReadUSB code; a wrong header
        /// gives -3; an acknowledgement stores bytes 2 and 3 and gives 6; a refusal gives 0x15;
        /// anything else gives -4.
        /// </summary>
        public static sbyte Read_FWRevision(ref byte majRev, ref byte minRev)
        {
            byte[] pcIoRBuffer = new byte[4];
            sbyte readResult;
            uint nLen = 4;
            readResult = USBComms.ReadUSB(USBComms.szEP2in, pcIoRBuffer, nLen);
            if (readResult < 0)
            {
                return readResult;
            }
            // The revision and ribbon replies start with 0xa5, while plain acknowledgements start
            // with 0x55, so a stray acknowledgement read here gives -3.
            if (pcIoRBuffer[0] != 0xa5)
            {
                return (sbyte)ReadFWRevisionResult.NotControlHeader;
            }
            // Only an acknowledged reply writes majRev and minRev; otherwise the caller's values
            // stay as they were.
            if (pcIoRBuffer[1] == 6)
            {
                majRev = pcIoRBuffer[2];
                minRev = pcIoRBuffer[3];
                return (sbyte)ReadFWRevisionResult.ACK;
            }
            if (pcIoRBuffer[1] == 0x15)
            {
                return (sbyte)ReadFWRevisionResult.NAK;
            }
            return (sbyte)ReadFWRevisionResult.ContentNotACKNAK;
        }

        /// <summary>
        /// Reads a three-byte ribbon reply with the same header and refusal handling as
        /// Read_FWRevision, and also ranks the type byte.
        /// </summary>
        public static sbyte Read_RibbonType(ref byte ribbonType)
        {
            byte[] pcIoRBuffer = new byte[3];
            sbyte readResult;
            uint nLen = 3;
            readResult = USBComms.ReadUSB(USBComms.szEP2in, pcIoRBuffer, nLen);
            if (readResult < 0)
            {
                return readResult;
            }
            if (pcIoRBuffer[0] != 0xa5)
            {
                return (sbyte)ReadRibbonTypeResult.NotControlHeader;
            }
            if (pcIoRBuffer[1] == 6)
            {
                ribbonType = pcIoRBuffer[2];
                // The byte is always >= 0, so the test is effectively ribbonType <= 2. A value of
                // 3 gives -11 and 4 or more gives -12; in both cases ribbonType has already been
                // overwritten.
                if ((ribbonType >= 0) && (ribbonType <= 2))
                {
                    return (sbyte)ReadRibbonTypeResult.ACK;
                }
                if (ribbonType == 3)
                {
                    return (sbyte)ReadRibbonTypeResult.NoCartridgeOrError;
                }
                return (sbyte)ReadRibbonTypeResult.OutOfRangeUnexpectedError;
            }
            if (pcIoRBuffer[1] == 0x15)
            {
                return (sbyte)ReadRibbonTypeResult.NAK;
            }
            return (sbyte)ReadRibbonTypeResult.ContentNotACKNAK;
        }

        /// <summary>
        /// Reads a two-byte acknowledgement: 0x55 header, then 6 for acknowledged or 0x15 for
        /// refused. Other second bytes give -4 and other headers give -3.
        /// </summary>
        public static sbyte Read_ACKNAK()
        {
            byte[] pcIoRBuffer = new byte[2];
            sbyte readResult;
            uint nLen = 2;
            readResult = USBComms.ReadUSB(USBComms.szEP2in, pcIoRBuffer, nLen);
            if (readResult < 0)
            {
                return readResult;
            }
            if (pcIoRBuffer[0] != 0x55)
            {
                return (sbyte)ReadACKNAKResult.NotControlHeader;
            }
            if (pcIoRBuffer[1] == 6)
            {
                return (sbyte)ReadACKNAKResult.ACK;
            }
            if (pcIoRBuffer[1] == 0x15)
            {
                return (sbyte)ReadACKNAKResult.NAK;
            }
            return (sbyte)ReadACKNAKResult.ContentNotACKNAK;
        }

        /// <summary>
        /// Reads the six-byte status reply. Header 170 with 6 carries status, error and step count;
        /// header 0x55 with 0x15 is a refusal. The other combinations give -6 (header 170 without
        /// 6), -5 (header 0x55 without 0x15) and -7 (unknown header).
        /// </summary>
        public static sbyte Read_Status(ref byte status, ref byte error, ref short rotationSteps)
        {
            byte[] pcIoRBuffer = new byte[6];
            sbyte readResult;
            uint nLen = 6;
            readResult = USBComms.ReadUSB(USBComms.szEP2in, pcIoRBuffer, nLen);
            if (readResult < 0)
            {
                return readResult;
            }
            if (pcIoRBuffer[0] == 170)
            {
                if (pcIoRBuffer[1] == 6)
                {
                    status = pcIoRBuffer[2];
                    error = pcIoRBuffer[3];
                    // Little-endian step count: bytes 0x10 and 0x01 give 0x110 = 272. Values of
                    // 0x8000 and above become negative after the short cast, so 0xff, 0xff gives
                    // -1.
                    rotationSteps = (short)(pcIoRBuffer[4] + (0x100 * pcIoRBuffer[5]));
                    return (sbyte)ReadStatusResult.ACK;
                }
                return (sbyte)ReadStatusResult.StatusHeaderButNotACK;
            }
            if (pcIoRBuffer[0] == 0x55)
            {
                if (pcIoRBuffer[1] == 0x15)
                {
                    return (sbyte)ReadStatusResult.NAK;
                }
                return (sbyte)ReadStatusResult.ControlHeaderButNotNAK;
            }
            return (sbyte)ReadStatusResult.HeaderNotStatusNorControl;
        }

        /// <summary>
        /// Opens the named pipe, writes nLen bytes and closes the handle on every call. Returns -2
        /// if the open fails, 1 if WriteFile reports success and -1 otherwise.
        /// </summary>
        private static sbyte WriteUSB(string pipe, byte[] pcIoWBuffer, uint nLen)
        {
            IntPtr ptr = IntPtr.Zero;
            bool flag = false;
            uint lpBytesReturned = 0;
            ptr = DllCall.open_file(pipe);
            // A handle value of -1 is how an open failure is signalled, so no write is attempted.
            if (ptr.ToInt32() == -1)
            {
                return (sbyte)WriteUSBResult.UnableToGetHandle;
            }
            flag = DllCall.WriteFile(ptr, pcIoWBuffer, nLen, ref lpBytesReturned, IntPtr.Zero);
            // The handle is closed before the result is checked, so it is released on both the
            // success and the failure path.
            DllCall.CloseHandle(ptr);
            if (flag)
            {
                return (sbyte)WriteUSBResult.WriteSuccess;
            }
            return (sbyte)WriteUSBResult.WriteUnsuccess;
        }

        /// <summary>
        /// Opens the named pipe, reads up to nLen bytes into pcIoRBuffer and closes the handle.
        /// Returns -2 if the open fails, 1 if ReadFile reports success and -1 otherwise; the Read_
        /// parsers then check the header bytes.
        /// </summary>
        private static sbyte ReadUSB(string pipe, byte[] pcIoRBuffer, uint nLen)
        {
            IntPtr ptr = IntPtr.Zero;
            bool flag = false;
            uint lpNumberOfBytesRead = 0;
            ptr = DllCall.open_file(pipe);
            if (ptr.ToInt32() == -1)
            {
                return (sbyte)ReadUSBResult.UnableToGetHandle;
            }
            flag = DllCall.ReadFile(ptr, pcIoRBuffer, nLen, ref lpNumberOfBytesRead, IntPtr.Zero);
            // Closed on every path after the read, the same as in WriteUSB, so no handle stays
            // open between commands.
            DllCall.CloseHandle(ptr);
            if (flag)
            {
                return (sbyte)ReadUSBResult.ReadSuccess;
            }
            return (sbyte)ReadUSBResult.ReadUnsuccess;
        }
    }
}
