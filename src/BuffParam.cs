/// <summary>
/// The act params of a buff, aura, dot or hot act ("params" in skillconfig), by index:
/// 0 attribute (AttributeEnum), 1 time in ms (0: until removed), 2 delay in ms before it acts,
/// 3 value type (0 flat, 1 percent, 2 percent of the value; also the buff's BUFFADDWAY),
/// 4 value, 5 value added per skill level, 6 group, 7 group pattern (BUFFGROUPPATTERN).
/// Missing entries read as 0.
/// </summary>
public class BuffParam
{
	private ActParam param;

	public BuffParam(ActParam param)
	{
		this.param = param;
	}

	public int getBuffAttribute()
	{
		return XmlLoad.convertInt(param[0]);
	}

	public int getBuffTime()
	{
		return XmlLoad.convertInt(param[1]);
	}

	public int getBuffDelayTime()
	{
		return XmlLoad.convertInt(param[2]);
	}

	public int getEnum()
	{
		return XmlLoad.convertInt(param[3]);
	}

	public float getValue()
	{
		return XmlLoad.convertFloat(param[4]);
	}

	public float getLevelValue()
	{
		return XmlLoad.convertFloat(param[5]);
	}

	public int getBuffGroup()
	{
		return XmlLoad.convertInt(param[6]);
	}

	public int getBuffGroupPattern()
	{
		return XmlLoad.convertInt(param[7]);
	}
}
