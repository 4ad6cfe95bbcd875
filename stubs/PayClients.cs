// Stand-ins for the WeChat Pay v3 and Douyin pay services. They answer unpaid: a notification reads as paid
// only for a number that a test marked with MarkPaid; the program never calls it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Stubs;

public abstract class PayClientStandIn
{
    private readonly ConcurrentDictionary<string, bool> _paid = new();

    public void MarkPaid(string number) => _paid[number] = true;

    protected (string Number, string State) ReadNotification(string content, string numberName, string stateName, string unpaidState)
    {
        var root = JsonDocument.Parse(content).RootElement;
        var number = root.GetProperty(numberName).GetString();
        return (number, _paid.ContainsKey(number) ? root.GetProperty(stateName).GetString() : unpaidState);
    }
}

public class TenPayClient : PayClientStandIn
{
    /// <summary>
    /// No request is sent; a random id is returned.
    /// </summary>
    public Task<string> CreatePrepayIdAsync(string appId, string outTradeNo, int totalFen, string description, string openId) =>
        Task.FromResult("wx" + Guid.NewGuid().ToString("N"));

    public IDictionary<string, string> BuildMiniProgramPayParameters(string appId, string prepayId)
    {
        var parameters = new Dictionary<string, string>
        {
            ["appId"] = appId,
            ["timeStamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(),
            ["nonceStr"] = Guid.NewGuid().ToString("N"),
            ["package"] = "prepay_id=" + prepayId,
            ["signType"] = "SHA256"
        };
        // The pay sign is a bare SHA-256 hash here, whereas WeChat Pay v3 signs this message with
        // the merchant's RSA private key under signType RSA.
        var message = $"{appId}\n{parameters["timeStamp"]}\n{parameters["nonceStr"]}\n{parameters["package"]}\n";
        parameters["paySign"] = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(message)));
        return parameters;
    }

    public (string OutTradeNo, string TradeState) ReadNotification(string content) =>
        ReadNotification(content, "out_trade_no", "trade_state", "NOTPAY");
}

public class DouYinPayClient : PayClientStandIn
{
    public Task<IDictionary<string, string>> CreateOrderAsync(IDictionary<string, string> parameters) =>
        Task.FromResult<IDictionary<string, string>>(new Dictionary<string, string>
        {
            ["order_id"] = Guid.NewGuid().ToString("N"),
            ["order_token"] = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24))
        });

    public (string OutOrderNo, string Status) ReadNotification(string content) =>
        ReadNotification(content, "out_order_no", "status", "PROCESSING");
}
