/*
 * Shared enums and constant-holding structs for display settings, graph layout, units, connection
 * state and start-menu colours. The structs hold only const ints used as index values.
 */
namespace GTrace
{
	/// <summary>
	/// フォントサイズ
	/// </summary>	
	public enum FontSize
	{
		SMALL = 0,
		MEDIUM,
		LARGE
	};

	/// <summary>
	/// グラフの列
	/// </summary>	
	public struct GraphColumn
	{
		/// <summary>
		/// Indices 0 to 5 name graph columns: three axes, their resultant, then temperature and
		/// humidity.
		/// </summary>
		public const int X = 0;
		public const int Y = 1;
		public const int Z = 2;
		public const int RESULTANT = 3;
		public const int TEMP = 4;
		public const int HUMIDITY = 5;
	};	
		
	/// <summary>
	/// グラフの表示種類
	/// </summary>	
	public enum GraphType
	{
		LINE = 0,
		BAR
	};
		
	/// <summary>
	/// 表示形式
	/// </summary>	
	public enum GraphMode
	{
		MIX = 0,
		SEPARATE
	};
		
	/// <summary>
	/// 重力加速度の単位
	/// </summary>
    public enum GravityType
	{
        G = 0,
        METER_PER_SECOND_SQUARED,
        GAL
	};

    public enum ConnectStatus
    {
        NOT_CONNECTED = 0,
        CONNECTED = 1,
        PORT_BUSY = 2,
        NOT_FOUND = 3
    }

    public enum Mode
    {
        STARTMENU = 0,
        VIEW = 1
    }

    public enum LineType
    {
        THIN = 0,
        THICK = 1
    }

    public enum TimeType
    {
        TIME = 0,
        ELAPSE = 1,
    }

	public struct StartMenuColor
	{
		/// <summary>
		/// Several names share a value: BUTTON_PUSHED and BUTTON_DISABLED are 2, BACKGROUND and
		/// GUIDE are 3, GUIDE_TEXT and STATUS are 5, so each pair reads the same slot.
		/// </summary>
		public const int BUTTON = 0;
		public const int BUTTON_OVERED = 1;
		public const int BUTTON_PUSHED = 2;
		public const int BUTTON_DISABLED = 2;
		public const int BACKGROUND = 3;
		public const int GUIDE = 3;
		public const int BUTTON_TEXT = 4;
		public const int GUIDE_TEXT =5;
        public const int STATUS = 5;
	}
}
