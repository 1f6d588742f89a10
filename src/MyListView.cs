/*
 * ListView that blocks drag-rectangle (marquee) selection by answering the control's marquee-begin
 * notification itself, leaving every other message to the standard handler.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SatChannelListEditor
{
    public class MyListView : ListView
    {
        /// <summary>
        /// Mirrors the Win32 NMHDR header at the start of every notification; code is read as int
        /// so the negative notification constant compares directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct NMHDR
        {
            public IntPtr hWnd;
            public IntPtr id;
            public int code;
        }

        const int LVN_MARQUEEBEGIN = -156;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x204E) // reflected WM_NOTIFY
            {
                var nmh = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(NMHDR));
                if (nmh.code == LVN_MARQUEEBEGIN)
                {
                    // return TRUE and DO NOT call base.WndProc
                    m.Result = new IntPtr(1);
                    return;
                }
            }

             base.WndProc(ref m);
        }
    }
}
