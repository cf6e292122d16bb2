/*
 * Tests of the MQTT subscribe panel and of Com_json_interface.FUNC_CMD, run against a Python
 * device script reached over a serial link. Each test gets a new instance: the constructor loads a
 * module config, opens com_uart on the link and builds the form, and Dispose closes the port and
 * then stops the device. Private controls and handlers are reached by reflection, and assertions
 * read the lines the device reports it received.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using combo_at.at_form;
using combo_at.child_form;
using combo_at.common_class;
using combo_at.common_class.com_json;
using combo_at.user_control;
using Xunit;

public class AtAppTests : IDisposable
{
    readonly DeviceStandIn dev = new DeviceStandIn("/dev/ttyUSB85");
    readonly at_form_mqtt mqtt;
    readonly FlowLayoutPanel tiles;

    public AtAppTests()
    {
        // Cmd below overwrites this static field, and the next test's constructor sets it again.
        Com_json_load.JsonConfig = File.ReadAllText("config/XA-01.json");
        com_uart.PortName = "/dev/ttyUSB85";
        Assert.True(com_uart.open_uart());
        mqtt = new ChildForm_AtApp().Controls.OfType<at_form_mqtt>().Single();
        tiles = Field<FlowLayoutPanel>(mqtt, "flowLayoutPanelTpc");
    }

    public void Dispose()
    {
        com_uart.close_uart();
        dev.Dispose();
    }

    static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Invokes a private event handler by name with a null sender and EventArgs.Empty, as a click
    /// would.
    /// </summary>
    static void Call(object o, string name) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

    void Subscribe(string topic, int qos)
    {
        Field<TextBox>(mqtt, "textBoxTopic").Text = topic;
        Field<ComboBox>(mqtt, "comboBoxQos").SelectedIndex = qos;
        Call(mqtt, "buttonSub_Click");
    }

    static void Unsubscribe(Control tile) => Call(tile, "取消订阅ToolStripMenuItem_Click");

    uc_TpcSubMember[] Tiles => tiles.Controls.OfType<uc_TpcSubMember>().ToArray();

    [Fact]
    public void Subscribing_two_topics_adds_two_tiles()
    {
        Subscribe("home/temp", 1);
        Subscribe("home/door", 2);
        Assert.True(dev.WaitForReceived("AT+MQTTSUB=\"home/temp\",1", 1000));
        Assert.True(dev.WaitForReceived("AT+MQTTSUB=\"home/door\",2", 1000));
        Assert.Equal(new[] { "home/temp:1", "home/door:2" }, Tiles.Select(t => t.Topic + ":" + t.Qos));
    }

    [Fact]
    public void Unsubscribe_from_the_tile_removes_it()
    {
        Subscribe("a/b", 0);
        Subscribe("c/d", 0);
        Unsubscribe(Tiles[0]);
        Assert.True(dev.WaitForReceived("AT+MQTTUNSUB=\"a/b\"", 1000));
        Assert.Equal(new[] { "c/d" }, Tiles.Select(t => t.Topic));
    }

    [Fact]
    public void Refused_unsubscribe_keeps_the_tiles()
    {
        // The same topic is subscribed twice and both tiles are unsubscribed; the expected result
        // is three MQTTUNSUB lines on the wire and one tile left.
        Subscribe("x", 0);
        Subscribe("x", 0);
        Unsubscribe(Tiles[0]);
        Unsubscribe(Tiles[0]);
        Assert.Equal(3, dev.Received.Count(l => l == "AT+MQTTUNSUB=\"x\""));
        Assert.Single(Tiles);
    }

    [Fact]
    public void Subscribe_with_port_closed_adds_no_tile_after_timeout()
    {
        com_uart.close_uart();
        Stopwatch sw = Stopwatch.StartNew();
        Subscribe("t", 0);
        // The range asserts that, with nothing written, the subscribe call still waits about two
        // seconds before it gives up.
        Assert.InRange(sw.ElapsedMilliseconds, 1900, 4000);
        Assert.Empty(Tiles);
        Assert.Empty(dev.Received);
    }

    static Com_json_interface Cmd(string cmd, string end, int timeout, int retry)
    {
        // The JSON lists the values out of order (b at index 1, c at 2, a at 0), so tests show
        // that FUNC_CMD sends by valueIndex; with the defaults only, the line is cmd=A,B,C.
        Com_json_load.JsonConfig = "{P:{C:{atParam:{cmd:'" + cmd + "',cmd_value:'=',cmd_end:'\\r\\n',cmd_timeout:" + timeout + ",cmd_retry:" + retry +
            "},atResponseParam:{response_end:'" + end + "'},v:[{valueType:'b',valueIndex:1,value:'B'},{valueType:'c',valueIndex:2,value:'C'},{valueType:'a',valueIndex:0,value:'A'}]}}}";
        return new Com_json_interface("P", "C", "v");
    }

    static ST_AtParam P(string type, bool quote, string value) => new ST_AtParam { type = type, StringConvert = quote, type_value = value };

    [Fact]
    public void Values_go_in_index_order_quoted_when_StringConvert()
    {
        List<ST_AtParam> ps = new List<ST_AtParam> { P("c", false, "3"), P("a", true, "x y"), P("b", false, "\"q\"") };
        Assert.True(Cmd("AT+T", "OK", 1000, 1).FUNC_CMD(in ps));
        // Trace: a is index 0 and quoted, giving "x y"; b is unquoted but its value already holds
        // quotes; c gives 3, so the line is AT+T="x y","q",3.
        Assert.True(dev.WaitForReceived("AT+T=\"x y\",\"q\",3", 1000));
        Assert.Equal(new[] { "AT+T=\"x y\",\"q\",3" }, dev.Received);
    }

    [Fact]
    public void Values_not_given_keep_the_json_default()
    {
        List<ST_AtParam> ps = new List<ST_AtParam> { P("b", false, "7") };
        Assert.True(Cmd("AT+T", "OK", 1000, 1).FUNC_CMD(in ps));
        // Only b is given, so a and c keep their JSON values, A and C.
        Assert.True(dev.WaitForReceived("AT+T=A,7,C", 1000));
        Assert.Equal(new[] { "AT+T=A,7,C" }, dev.Received);
    }

    [Fact]
    public void Unanswered_command_is_sent_cmd_retry_times()
    {
        List<ST_AtParam> ps = new List<ST_AtParam>();
        // With cmd_retry 3 and no matching reply, FUNC_CMD returns false after the line has gone
        // out three times.
        Assert.False(Cmd("XT", "OK", 300, 3).FUNC_CMD(in ps));
        System.Threading.Thread.Sleep(300); // 设备打印收到的行稍晚于应答
        Assert.Equal(3, dev.Received.Count(l => l == "XT=A,B,C"));
    }

    [Fact]
    public void Waits_cmd_timeout_for_response_end()
    {
        List<ST_AtParam> ps = new List<ST_AtParam>();
        Stopwatch sw = Stopwatch.StartNew();
        Assert.False(Cmd("AT+T", "READY", 500, 1).FUNC_CMD(in ps));
        // A single attempt (cmd_retry 1) that waits cmd_timeout 500 ms for READY has to take at
        // least about 480 ms and send one line.
        Assert.InRange(sw.ElapsedMilliseconds, 480, 1500);
        Assert.Single(dev.Received);
    }
}
