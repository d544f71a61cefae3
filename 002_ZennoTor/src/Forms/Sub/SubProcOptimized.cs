/*
 * Shows per-process network traffic: a raw capture socket reports packets, each packet is credited
 * to the process owning the matching local address and port, and a grid lists the running totals.
 * A background loop rebuilds the TCP/UDP connection table and prunes processes every ten seconds,
 * the packet handler adds byte counts, and a one-second UI timer copies the totals into the grid's
 * list. netstatItems and processItems are each guarded by locking the list itself. Load starts the
 * refresh loop before capture; Dispose stops capture and unhooks the handler.
 */
using Core.HashlessString;
using Core.Net.CommonApi.WmiProvider;
using Core.Net.IpHelper;
using Core.Net.Socks;
using DSkin.Controls;
using log4net;
using ZennoTor.Class;
using ZennoTor.Method;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ZennoTor.Forms.Sub
{
    public class SubProcOptimized : BaseSubForm
    {
        /// <summary>
        /// Capture socket whose PacketArrival event feeds Rs_PacketArrival.
        /// </summary>
        private RawSocket rs = new RawSocket();
        /// <summary>
        /// Connection table snapshot: cleared and refilled by RefreshProcList under
        /// lock(netstatItems), and searched under the same lock by the packet handler to map a
        /// local address and port to a PID.
        /// </summary>
        private List<NetstatItem> netstatItems = new List<NetstatItem>();
        /// <summary>
        /// Per-process byte totals; every change, from the packet handler or the refresh loop, is
        /// made under lock(processItems).
        /// </summary>
        private List<ProcessItem> processItems = new List<ProcessItem>();
        // The grid's copy of processItems, changed only on the UI thread, where the grid reads it.
        private List<ProcessItem> gridItems = new List<ProcessItem>();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private DSkinDataGridView dSkinDataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;

        public SubProcOptimized()
        {
            InitializeComponent();
        }

        private void SubProcOptimized_Load(object sender, EventArgs e)
        {
            // The connection table refresh loop runs until the form is disposed, so it is started asynchronously
            // before capture begins; packets arriving before the first refresh match nothing and
            // are not counted.
            AsyncInvoke(new BaseForm.VoidAction(RefreshProcList), null);

            // Attached before the socket is bound and started, so it is in place for the first
            // packet the socket delivers.
            rs.PacketArrival += Rs_PacketArrival;
            rs.CreateAndBindSocket("0");
            rs.KeepRunning = true;
            rs.Run();
        }

        /// <summary>
        /// Attributes one captured packet to a process and adds its MessageLength to that process's
        /// received or sent total; a packet matching no known local socket adds nothing.
        /// </summary>
        private void Rs_PacketArrival(object sender, PacketArrivedEventArgs args)
        {
            // temp starts null, so the destination search below always runs; the source search
            // runs only if that found nothing.
            List<uint> temp = null;
            uint curPid = 0;
            bool isOrigination = false;
            long bytes = 0;

            lock (netstatItems)
            {
                if (temp == null || temp.Count == 0)
                {
                    temp = netstatItems.Where(c => stantardAddr(c.LocalAddress) == args.DestinationAddress &&
                          c.LocalPort.ToString() == args.DestinationPort).Select(c => c.PID).ToList();

                    if (temp != null && temp.Count != 0)
                    {
                        isOrigination = true;
                        curPid = temp[0];
                        bytes = args.MessageLength;
                    }
                }

                // Reached only without a destination match, so a packet between two local sockets
                // is credited once, to the receiving side.
                if (temp == null || temp.Count == 0)
                {
                    temp = netstatItems.Where(c => stantardAddr(c.LocalAddress) == args.OriginationAddress &&
                    c.LocalPort.ToString() == args.OriginationPort).Select(c => c.PID).ToList();

                    if (temp != null && temp.Count != 0)
                    {
                        isOrigination = false;
                        curPid = temp[0];
                        bytes = args.MessageLength;
                    }
                }
            }

            // The netstatItems lock is already released here, so the handler never holds both
            // locks at once.
            lock (processItems)
            {
                // curPid stays 0 when nothing matched, and a zero-length packet adds nothing; both
                // leave the totals untouched.
                if (curPid != 0 && bytes != 0)
                {
                    List<ProcessItem> listedItems = processItems.Where(c => c.PID == curPid).ToList();
                    if (listedItems != null && listedItems.Count > 0)
                    {
                        if (isOrigination)
                        {
                            listedItems[0].NetRecvBytes += bytes;
                        }
                        else
                        {
                            listedItems[0].NetSendBytes += bytes;
                        }
                    }
                    else
                    {
                        // First traffic for a PID not yet listed adds a row; a process that has
                        // already exited gets no name.
                        var p = new ProcessItem();
                        p.PID = curPid;
                        p.PName = Process.GetProcesses().FirstOrDefault(x => x.Id == p.PID)?.ProcessName;
                        if (isOrigination)
                        {
                            p.NetRecvBytes += bytes;
                        }
                        else
                        {
                            p.NetSendBytes += bytes;
                        }
                        processItems.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the table's uint address the dotted text form used by the packet's address fields,
        /// so the two can be compared as strings.
        /// </summary>
        private string stantardAddr(uint addr)
        {
            var ipAddress = new IPAddress(addr);
            return ipAddress.ToString();
        }

        /// <summary>
        /// Runs on a background thread until the form is disposed, rebuilding the table every ten
        /// seconds and then syncing the process list with it.
        /// </summary>
        private void RefreshProcList()
        {
            while (!IsDisposed)
            {
                // Clearing and refilling happen in one lock, so the packet handler never searches
                // a half-built table.
                lock (netstatItems)
                {
                    netstatItems.Clear();
                    List<MIB_TCPROW_OWNER_PID> tcpConnections = Netstat.GetAllTCPConnections();
                    List<MIB_UDPROW_OWNER_PID> udpConnections = Netstat.GetAllUDPConnections();

                    foreach (MIB_TCPROW_OWNER_PID pr in tcpConnections)
                    {
                        netstatItems.Add(new NetstatItem
                        {
                            PID = pr.owningPid,
                            Protocol = "TCP",
                            LocalAddress = pr.localAddr,
                            LocalPort = pr.LocalPort,
                            RemoteAddress = pr.remoteAddr,
                            RemotePort = pr.RemotePort
                        });
                    }

                    // UDP rows have no remote end, so RemoteAddress and RemotePort keep their
                    // default zero.
                    foreach (MIB_UDPROW_OWNER_PID pr in udpConnections)
                    {
                        netstatItems.Add(new NetstatItem
                        {
                            PID = pr.owningPid,
                            Protocol = "UDP",
                            LocalAddress = pr.localAddr,
                            LocalPort = pr.LocalPort
                        });
                    }
                }

                lock (processItems)
                {
                    List<uint> combinePids = netstatItems.GroupBy(c => c.PID).Select(g => g.Key).ToList();
                    List<uint> processIds = processItems.Select(c => c.PID).ToList();

                    // Seeding happens only while the list is empty; otherwise new PIDs are added
                    // by the packet handler on their first matched packet.
                    if (processIds.Count == 0)
                    {
                        foreach (var i in combinePids)
                        {
                            var p = new ProcessItem();
                            p.PID = i;
                            p.PName = Process.GetProcesses().FirstOrDefault(x => x.Id == p.PID)?.ProcessName;
                            processItems.Add(p);
                        }
                    }

                    // processIds was taken before seeding, so the seeding pass removes nothing.
                    // Otherwise ckExcept holds listed PIDs gone from the table: listed 4, 8, 12
                    // against table PIDs 8, 20 removes items 4 and 12, and 20 is not added here.
                    var ckIntersect = combinePids.Intersect(processIds).ToList();
                    var ckExcept = processIds.Except(ckIntersect).ToList();

                    for (int i = 0; i < processItems.Count; i++)
                    {
                        foreach (var ck in ckExcept)
                        {
                            if(processItems[i].PID == ck)
                            {
                                // Stepping i back keeps the item that shifted into slot i from
                                // being skipped; break because this item is gone.
                                processItems.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                }

                // Posted to the UI thread, and only once a window handle exists, since BeginInvoke
                // needs one.
                if (IsHandleCreated) BeginInvoke(new Action(() =>
                {
                    lock (processItems)
                    {
                        // The list is bound once. Later changes to the plain List do not notify
                        // the grid; timer1 copies processItems into it and refreshes it.
                        if (dSkinDataGridView1.DataSource == null) dSkinDataGridView1.DataSource = gridItems;
                    }
                }));
                // The loop ends on the first IsDisposed check after disposal, up to ten seconds
                // later.
                Thread.Sleep(10*1000);
            }
        }

        private string StandardIP(uint ip)
        {
            // uint convert to string ip
            byte[] bytes = new byte[4];
            bytes[0] = (byte)(ip & 0xFF);
            bytes[1] = (byte)((ip & 0xFF00) >> 8);
            bytes[2] = (byte)((ip & 0xFF0000) >> 16);
            bytes[3] = (byte)((ip & 0xFF000000) >> 24);
            return bytes[0] + "." + bytes[1] + "." + bytes[2] + "." + bytes[3];
        }

        /// <summary>
        /// Runs every second on the UI thread; rebuilds the grid's list from processItems under its
        /// lock and has the CurrencyManager re-read it, so rows added or pruned by the other
        /// threads appear.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new Action(() =>
            {
                lock (processItems)
                {
                    gridItems.Clear();
                    gridItems.AddRange(processItems);
                    (BindingContext[gridItems] as CurrencyManager)?.Refresh();
                }
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Capture ends with the form: no further receive is started and no packet is counted.
                rs.KeepRunning = false;
                rs.PacketArrival -= Rs_PacketArrival;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: timer1 is enabled here with a 1000 ms interval, so it ticks from
        /// construction on; the four columns bind by DataPropertyName to ProcessItem's PID, PName,
        /// NetRecvBytes and NetSendBytes; Load is wired to SubProcOptimized_Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubProcOptimized));
            timer1 = new System.Windows.Forms.Timer(components);
            dSkinDataGridView1 = new DSkin.Controls.DSkinDataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize) (dSkinDataGridView1)).BeginInit();
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // dSkinDataGridView1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (231)))), ((int) (((byte) (246)))), ((int) (((byte) (253)))));
            dSkinDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dSkinDataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            dSkinDataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dSkinDataGridView1.ColumnFont = null;
            dSkinDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (247)))), ((int) (((byte) (246)))), ((int) (((byte) (239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dSkinDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dSkinDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dSkinDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {Column1, Column2, Column3, Column4});
            dSkinDataGridView1.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (221)))), ((int) (((byte) (221)))), ((int) (((byte) (221)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (59)))), ((int) (((byte) (188)))), ((int) (((byte) (240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dSkinDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            dSkinDataGridView1.EnableHeadersVisualStyles = false;
            dSkinDataGridView1.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            dSkinDataGridView1.HeadFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            dSkinDataGridView1.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dSkinDataGridView1.Location = new System.Drawing.Point(7, 33);
            dSkinDataGridView1.Name = "dSkinDataGridView1";
            dSkinDataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dSkinDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dSkinDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dSkinDataGridView1.RowTemplate.Height = 23;
            dSkinDataGridView1.Size = new System.Drawing.Size(316, 413);
            dSkinDataGridView1.TabIndex = 0;
            dSkinDataGridView1.TitleBack = null;
            dSkinDataGridView1.TitleBackColorBegin = System.Drawing.Color.White;
            dSkinDataGridView1.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int) (((byte) (83)))), ((int) (((byte) (196)))), ((int) (((byte) (242)))));
            // 
            // Column1
            // 
            Column1.DataPropertyName = "PID";
            Column1.HeaderText = "进程ID";
            Column1.Name = "进程ID";
            // 
            // Column2
            // 
            Column2.DataPropertyName = "PName";
            Column2.HeaderText = "进程名";
            Column2.Name = "进程名";
            // 
            // Column3
            // 
            Column3.DataPropertyName = "NetRecvBytes";
            Column3.HeaderText = "下行流量(Byte)";
            Column3.Name = "下行流量(Byte)";
            // 
            // Column4
            // 
            Column4.DataPropertyName = "NetSendBytes";
            Column4.HeaderText = "上行流量(Byte)";
            Column4.Name = "上行流量(Byte)";
            // 
            // SubProcOptimized
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(330, 500);
            CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            CloseBox.HoverImage = ((System.Drawing.Image) (resources.GetObject("CloseBox.HoverImage")));
            CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            CloseBox.NormalColor = System.Drawing.Color.White;
            CloseBox.NormalImage = ((System.Drawing.Image) (resources.GetObject("CloseBox.NormalImage")));
            CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            CloseBox.PressImage = ((System.Drawing.Image) (resources.GetObject("CloseBox.PressImage")));
            CloseBox.Size = new System.Drawing.Size(18, 18);
            Controls.Add(dSkinDataGridView1);
            MinBox.NormalColor = System.Drawing.Color.White;
            MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (50)))), ((int) (((byte) (100)))), ((int) (((byte) (100)))), ((int) (((byte) (100)))));
            Name = "SubProcOptimized";
            Text = "优化的实时网络封包监测（线程优化版）";
            Load += SubProcOptimized_Load;
            ((System.ComponentModel.ISupportInitialize) (dSkinDataGridView1)).EndInit();
            ResumeLayout(false);
        }
    }
}
