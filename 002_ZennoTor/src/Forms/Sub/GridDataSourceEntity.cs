/*
 * Wraps one ServerInfo record as a row for a grid, copying its id, name and zone into settable
 * string properties when built. Loss, load and ping cells are computed on each read from the held
 * record. Load and ping values are mapped to an icon plus text cell through threshold bands.
 * ServerFullName starts out equal to the server name.
 */
using Core.Packet;
using ZennoTor.Controls;
using ZennoTor.Properties;

namespace ZennoTor.Forms.Sub
{
	internal class GridDataSourceEntity
	{
		public GridDataSourceEntity(ServerInfo si)
		{
			this.server = new ServerInfo();
			// The instance created on the line above is replaced at once, so server ends up
			// holding si.
			this.server = si;
			// A null si throws here, when id is read.
			this.ServerId = si.id;
			this.ServerName = si.servername;
			this.ZoneId = si.areaid;
			this.ZoneName = si.area;
			this.ServerFullName = si.servername;
		}

		public string ServerFullName
		{
			get
			{
				return this.serverFullName;
			}
			set
			{
				this.serverFullName = value;
			}
		}

		public string LossPercent
		{
			get
			{
				// The rate is scaled as a fraction, so a lossRate of 0.5 gives "50%".
				return this.server.lossRate * 100.0 + "%";
			}
		}

		public ImageTextCellTemplateItem LoadInfo
		{
			get
			{
				ImageTextCellTemplateItem result = new ImageTextCellTemplateItem();
				// Bands run below 0.7, then to 0.9, 0.95 and 1.0, so 0.92 picks p50. Values of 1.0
				// or more, and negatives, fall to p0.
				if (this.server.serverloadNum >= 0.0 && this.server.serverloadNum < 0.7)
				{
					result.Img = Resources.load_16_p100;
				}
				else if (this.server.serverloadNum >= 0.7 && this.server.serverloadNum < 0.9)
				{
					result.Img = Resources.load_16_p75;
				}
				else if (this.server.serverloadNum >= 0.9 && this.server.serverloadNum < 0.95)
				{
					result.Img = Resources.load_16_p50;
				}
				else if (this.server.serverloadNum >= 0.95 && this.server.serverloadNum < 1.0)
				{
					result.Img = Resources.load_16_p25;
				}
				else
				{
					result.Img = Resources.load_16_p0;
				}
				// The text comes from the separate serverload string, not from serverloadNum.
				result.Text = this.server.serverload;
				return result;
			}
		}

		public ImageTextCellTemplateItem PingInfo
		{
			get
			{
				ImageTextCellTemplateItem result = new ImageTextCellTemplateItem();
				// For example, 200 ms picks signal_16_3. A pingTime of 0 gets signal_16_0, and a
				// negative value matches no branch, so no image is assigned.
				if (this.server.pingTime > 0 && this.server.pingTime <= 180)
				{
					result.Img = Resources.signal_16_4;
				}
				else if (this.server.pingTime > 180 && this.server.pingTime <= 230)
				{
					result.Img = Resources.signal_16_3;
				}
				else if (this.server.pingTime > 230 && this.server.pingTime <= 280)
				{
					result.Img = Resources.signal_16_2;
				}
				else if (this.server.pingTime > 280 && this.server.pingTime <= 330)
				{
					result.Img = Resources.signal_16_1;
				}
				else if (this.server.pingTime > 330 || this.server.pingTime == 0)
				{
					result.Img = Resources.signal_16_0;
				}
				// The raw value is shown whatever the band, so 200 becomes "200ms".
				result.Text = this.server.pingTime + "ms";
				return result;
			}
		}

		public string ServerId
		{
			get
			{
				return this.serverId;
			}
			set
			{
				this.serverId = value;
			}
		}

		public string ServerName
		{
			get
			{
				return this.serverName;
			}
			set
			{
				this.serverName = value;
			}
		}

		public string ZoneId
		{
			get
			{
				return this.zoneId;
			}
			set
			{
				this.zoneId = value;
			}
		}

		public string ZoneName
		{
			get
			{
				return this.zoneName;
			}
			set
			{
				this.zoneName = value;
			}
		}

		public ServerInfo ServerInfoEntity
		{
			get
			{
				return this.server;
			}
		}

		private ServerInfo server;

		private string serverFullName;

		private string serverId;

		private string serverName;

		private string zoneId;

		private string zoneName;
	}
}
