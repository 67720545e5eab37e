	/// <summary>
	/// Plain data for one shake row. The file attributes xscale, yscale, freq and decay fill the
	/// last four fields.
	/// </summary>
	public class ShakeParam
	{
		public int id;          //震动id
		public int shakeType;   //震动类型,震动模式,除了简单的震动模式之外的震动方式:1:加衰减震动；2:加随机震动；
	    public float xScale;    //X轴震动幅度
		public float yScale;    //Y轴震动幅度
		public float frequence; //震动频率
		public float decayTime; //震动减弱时间，单位秒
	}
