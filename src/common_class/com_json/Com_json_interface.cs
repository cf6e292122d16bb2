/*
 * Builds an AT command line from one panel/command entry of the loaded JSON config, sends it over
 * the UART and waits for the configured end marker. The constructor reads the command settings,
 * the response settings and the value list. FUNC_CMD fills the values from the caller's parameters
 * and subscribes a receive handler. It then retries until the marker arrives or the attempts run
 * out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace combo_at.common_class.com_json
{
    /// <summary>
    /// 按Com_json_load.JsonConfig中 panel/command 的配置组装AT命令，经com_uart发送并等待应答
    /// </summary>
    class Com_json_interface
    {
        Com_json_atParam AtParam;
        Com_json_atResponseParam AtResponseParam;
        List<Com_json_atValue> AtValues;

        public Com_json_interface(string panel, string command, string types)
        {
            JToken cmd = JObject.Parse(Com_json_load.JsonConfig)[panel][command];
            AtParam = cmd["atParam"].ToObject<Com_json_atParam>();
            AtResponseParam = cmd["atResponseParam"].ToObject<Com_json_atResponseParam>();
            AtValues = cmd[types].ToObject<List<Com_json_atValue>>();
        }

        /// <summary>
        /// 发送命令，cmd_timeout内收到response_end返回true，否则重发，共cmd_retry次
        /// </summary>
        public bool FUNC_CMD(in List<ST_AtParam> AtParams)
        {
            List<ST_AtParam> atParams = AtParams;
            // Values are joined in valueIndex order and matched to caller parameters by valueType,
            // e.g. topic T and qos 1 give "T",1 when topic has the lower index.
            IEnumerable<string> values = AtValues.OrderBy(v => v.valueIndex).Select(v =>
            {
                ST_AtParam p = atParams.Find(a => a.type == v.valueType);
                if (p.type == null)
                    return v.value;//未指定的参数沿用json默认值
                return p.StringConvert ? "\"" + p.type_value + "\"" : p.type_value;
            });
            string line = AtParam.cmd + AtParam.cmd_value + string.Join(",", values) + AtParam.cmd_end;

            StringBuilder recv = new StringBuilder();
            // The buffer is locked because the handler and the polling loop may touch it from
            // different threads.
            UartTRXDataEventHandler handler = msg =>
            {
                if (msg.Evt == EM_UartEvt.RECV_EVT)
                    lock (recv) recv.Append(Encoding.UTF8.GetString(msg.ByteData));
            };
            com_uart.Uart_cb_handler += handler;
            try
            {
                int tries = 0;
                do
                {
                    // Each attempt clears earlier output so a stale marker cannot count.
                    lock (recv) recv.Clear();
                    Thread.Sleep(AtParam.cmd_delayms);
                    com_uart.Comm_DataSend(line);
                    if (SpinWait.SpinUntil(() => { lock (recv) return recv.ToString().Contains(AtResponseParam.response_end); }, AtParam.cmd_timeout))
                        return true;
                } while (++tries < AtParam.cmd_retry);
                return false;
            }
            finally
            {
                com_uart.Uart_cb_handler -= handler;
            }
        }
    }
}
