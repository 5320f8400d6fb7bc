/*
 * Three controller commands each take a message body that must be a KeyValuePair of an int message
 * type and a ByteBuffer. Each passes both parts to one function on the Lua "Network" table:
 * MessageCommand calls OnMessage, NifMessageCommand calls OnNifMessage and SocketCommand calls
 * OnSocket. A null body is ignored. AppFacade is a lazily created facade instance that registers
 * StartUpCommand under "StartUp" during framework initialization. StartUp sends that notification
 * and then removes the command.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using LuaFramework;

public class MessageCommand : ControllerCommand
{

    public override void Execute(IMessage message)
    {
        System.Object data = message.Body;
        if (data == null) return;
        // Only null is filtered above; any other body type makes this cast throw
        // InvalidCastException.
        KeyValuePair<int, ByteBuffer> protocol = (KeyValuePair<int, ByteBuffer>)data;
        int msgType = protocol.Key;

        Util.CallMethod("Network", "OnMessage", msgType, protocol.Value);
	}
}

public class NifMessageCommand : ControllerCommand
{

    public override void Execute(IMessage message)
    {
        System.Object data = message.Body;
        if (data == null) return;
        KeyValuePair<int, ByteBuffer> protocol = (KeyValuePair<int, ByteBuffer>)data;
        int msgType = protocol.Key;

        Util.CallMethod("Network", "OnNifMessage", msgType, protocol.Value);
    }
}

public class SocketCommand : ControllerCommand
{

    public override void Execute(IMessage message)
    {
        System.Object data = message.Body;
        if (data == null) return;
        KeyValuePair<int, ByteBuffer> protocol = (KeyValuePair<int, ByteBuffer>)data;
        int msgType = protocol.Key;

        Util.CallMethod("Network", "OnSocket", msgType, protocol.Value);
    }
}

public class AppFacade : Facade
{
    public AppFacade() { }

    private static AppFacade _instance;

    /// <summary>
    /// 返回唯一的全局单例
    /// </summary>
    new public static AppFacade Instance
    {
        get
        {
            // Created on first access; every later call returns the same instance.
            if (_instance == null)
            {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void InitFramework()
    {
        base.InitFramework();
        RegisterCommand("StartUp", typeof(StartUpCommand));         //程序启动

    }

    public void StartUp()
    {                                           
        SendMessageCommand("StartUp");
        // The order matters: the command runs on send, and only then is it unregistered.
        RemoveMultiCommand("StartUp");
    }
}
