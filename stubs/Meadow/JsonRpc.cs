// Stand-in for the Meadow runtime's JSON-RPC client (outside code, not served by any registry here).
// The HTTP JSON-RPC transport is handed on to Nethereum.JsonRpc.RpcClient.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Meadow.Core.EthTypes;
using Meadow.Core.Utils;
using Meadow.JsonRpc.Types;
using Nethereum.JsonRpc.Client;
using Newtonsoft.Json.Linq;

namespace Meadow.JsonRpc.Types
{
    public class TransactionParams
    {
        public Address? From { get; set; }
        public Address? To { get; set; }
        public UInt256? Value { get; set; }
        public UInt256? Gas { get; set; }
        public byte[] Data { get; set; }
    }

    public class FilterLogObject
    {
        public Address Address { get; set; }
        public Data[] Topics { get; set; }
        public byte[] Data { get; set; }
    }

    public class TransactionReceipt
    {
        public Address? ContractAddress { get; set; }
        public bool Status { get; set; }
        public FilterLogObject[] Logs { get; set; }
    }
}

namespace Meadow.JsonRpc.Client
{
    public interface IJsonRpcClient
    {
        Task<Address[]> Accounts();
        Task<UInt256> ChainID();
        Task<UInt256> GetBalance(Address account);
        Task<UInt256> EstimateGas(TransactionParams transaction);
        Task<string> SendTransaction(TransactionParams transaction);
        Task<TransactionReceipt> GetTransactionReceipt(string transactionHash);
        Task<byte[]> Call(TransactionParams transaction);
        Task<FilterLogObject[]> GetLogs(Address address);
    }

    /// <summary>A client for a node's JSON-RPC over HTTP, at the URL it is given.</summary>
    public class JsonRpcClient : IJsonRpcClient
    {
        readonly RpcClient _client;

        public JsonRpcClient(Uri url) => _client = new RpcClient(url);

        async Task<JToken> Request(string method, params object[] parameters)
        {
            try
            {
                return await _client.SendRequestAsync<JToken>(new RpcRequest(Guid.NewGuid().ToString(), method, parameters));
            }
            catch (RpcResponseException e)
            {
                // The node's error message carries the revert reason of a failed call or estimate.
                throw new JsonRpcErrorException(e.RpcError.Message, e);
            }
        }

        public async Task<Address[]> Accounts() =>
            (await Request("eth_accounts")).Select(a => new Address((string)a)).ToArray();

        public async Task<UInt256> ChainID() => Number(await Request("eth_chainId"));

        public async Task<UInt256> GetBalance(Address account) => Number(await Request("eth_getBalance", account.GetHexString(true), "latest"));

        public async Task<UInt256> EstimateGas(TransactionParams transaction) => Number(await Request("eth_estimateGas", ToJson(transaction)));

        public async Task<string> SendTransaction(TransactionParams transaction) => (string)await Request("eth_sendTransaction", ToJson(transaction));

        public async Task<TransactionReceipt> GetTransactionReceipt(string transactionHash)
        {
            var receipt = await Request("eth_getTransactionReceipt", transactionHash);
            if (receipt.Type == JTokenType.Null)
                return null;
            var contractAddress = (string)receipt["contractAddress"];
            return new TransactionReceipt
            {
                ContractAddress = contractAddress == null ? null : new Address(contractAddress),
                Status = (string)receipt["status"] == "0x1",
                Logs = receipt["logs"].Select(ToLog).ToArray(),
            };
        }

        public async Task<byte[]> Call(TransactionParams transaction) => ((string)await Request("eth_call", ToJson(transaction), "latest")).HexToBytes();

        public async Task<FilterLogObject[]> GetLogs(Address address) =>
            (await Request("eth_getLogs", new JObject { ["fromBlock"] = "earliest", ["toBlock"] = "latest", ["address"] = address.GetHexString(true) }))
            .Select(ToLog).ToArray();

        static UInt256 Number(JToken hex) => new UInt256(System.Numerics.BigInteger.Parse("0" + ((string)hex).Substring(2), System.Globalization.NumberStyles.HexNumber));

        static string Hex(UInt256 number) => "0x" + ((System.Numerics.BigInteger)number).ToString("x").TrimStart('0').PadLeft(1, '0');

        static JObject ToJson(TransactionParams transaction)
        {
            var json = new JObject();
            if (transaction.From != null) json["from"] = transaction.From.Value.GetHexString(true);
            if (transaction.To != null) json["to"] = transaction.To.Value.GetHexString(true);
            if (transaction.Value != null) json["value"] = Hex(transaction.Value.Value);
            if (transaction.Gas != null) json["gas"] = Hex(transaction.Gas.Value);
            if (transaction.Data != null) json["data"] = HexUtil.GetHexFromBytes(transaction.Data, true);
            return json;
        }

        static FilterLogObject ToLog(JToken log) => new FilterLogObject
        {
            Address = new Address((string)log["address"]),
            Topics = MemoryMarshal.Cast<byte, Data>(string.Concat(log["topics"].Select(t => ((string)t).Substring(2))).HexToBytes()).ToArray(),
            Data = ((string)log["data"]).HexToBytes(),
        };
    }

    /// <summary>An error that the node answered, such as a revert with its reason.</summary>
    public class JsonRpcErrorException : Exception
    {
        public JsonRpcErrorException(string message, Exception inner = null) : base(message, inner) { }
    }
}
