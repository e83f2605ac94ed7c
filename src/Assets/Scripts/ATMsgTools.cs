/*
 * Wraps a Java bridge object on Android and forwards strings to its logging methods, writing any
 * exception to the console instead of throwing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class ATMsgTools
{
    AndroidJavaObject unityBridge;
    public ATMsgTools()
    {
        // Off Android the field stays null, so later calls throw and land in their catch blocks.
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        try
        {
            unityBridge = new AndroidJavaObject("com.anythink.unitybridge.MsgTools");
        }
        catch (System.Exception e)
        {
            Console.WriteLine("Exception caught: {0}", e);
        }

    }

    public void printMsg(string str)
    {
        try
        {
            // Invokes the Java method named "pirntMsg", spelled as written, with the string.
            unityBridge.Call("pirntMsg", str);
        }
        catch (System.Exception e)
        {
            Console.WriteLine("Exception caught: {0}", e);
        }
    }
    public void printLogI(string str)
    {
        try
        {
            // Forwards the string to the Java method "printLogI".
            unityBridge.Call("printLogI", str);
        }
        catch (System.Exception e)
        {
            Console.WriteLine("Exception caught: {0}", e);
        }
    }
}
