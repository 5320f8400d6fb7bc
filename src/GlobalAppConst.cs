/*
 * Declares build channel and platform enums and GMDefine's static current values; GetChannelNum
 * returns the channel as an integer, 4 by default.
 */
using System;
using UnityEngine;



// 打包渠道
public enum Channel
{
	Torvatec = 1,
	Google = 2,
	WeChatGzh = 3,
	Company = 4,
}

//分发平台
public enum Platform
{
    Android = 0,
    iOS = 1,
}

public class GMDefine
{
    public static int GetChannelNum()
    {
        return Convert.ToInt32(channel);
    }
	public static Channel channel = Channel.Company;
	public static Platform platform = Platform.Android;
}
