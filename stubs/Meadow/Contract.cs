// Stand-in for the Meadow runtime's contract layer (outside code, not served by any registry here).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using Meadow.Core.AbiEncoding;
using Meadow.Core.EthTypes;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;

namespace Meadow.Contract
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SolidityContractAttribute : Attribute
    {
        public SolidityContractAttribute(Type type, string filePath, string contractName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class EventSignatureAttribute : Attribute
    {
        public EventSignatureAttribute(string signature) => Signature = signature;
        public string Signature { get; }
    }

    public abstract class BaseContract
    {
        protected BaseContract()
        {
        }

        protected BaseContract(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        {
            JsonRpcClient = rpcClient;
            ContractAddress = address;
            DefaultFromAccount = defaultFromAccount;
        }

        public IJsonRpcClient JsonRpcClient { get; }
        public Address ContractAddress { get; }
        public Address DefaultFromAccount { get; }
        protected abstract string ContractSolFilePath { get; }
        protected abstract string ContractName { get; }
    }

    /// <summary>A call to a contract function with its encoded call data; nothing is sent until asked.</summary>
    public class EthFunc
    {
        protected EthFunc(BaseContract contract, byte[] callData)
        {
            Contract = contract;
            CallData = callData;
        }

        public BaseContract Contract { get; }
        public byte[] CallData { get; }

        public static EthFunc Create(BaseContract contract, byte[] callData) => new EthFunc(contract, callData);

        public static EthFunc<T> Create<T>(BaseContract contract, byte[] callData, AbiTypeInfo type, DecodeDelegate<T> decode) =>
            new EthFunc<T>(contract, callData, data =>
            {
                var buffer = new AbiDecodeBuffer(data, type);
                decode(type, ref buffer, out var value);
                return value;
            });

        public static EthFunc<(T1, T2, T3, T4, T5)> Create<T1, T2, T3, T4, T5>(BaseContract contract, byte[] callData,
            AbiTypeInfo type1, DecodeDelegate<T1> decode1, AbiTypeInfo type2, DecodeDelegate<T2> decode2,
            AbiTypeInfo type3, DecodeDelegate<T3> decode3, AbiTypeInfo type4, DecodeDelegate<T4> decode4,
            AbiTypeInfo type5, DecodeDelegate<T5> decode5) =>
            new EthFunc<(T1, T2, T3, T4, T5)>(contract, callData, data =>
            {
                var buffer = new AbiDecodeBuffer(data, type1, type2, type3, type4, type5);
                decode1(type1, ref buffer, out var value1);
                decode2(type2, ref buffer, out var value2);
                decode3(type3, ref buffer, out var value3);
                decode4(type4, ref buffer, out var value4);
                decode5(type5, ref buffer, out var value5);
                return (value1, value2, value3, value4, value5);
            });

        /// <summary>The transaction as sent: to the contract, from the contract's default account unless From is given.</summary>
        protected TransactionParams Transaction(TransactionParams transactionParams) => new TransactionParams
        {
            From = transactionParams?.From ?? Contract.DefaultFromAccount,
            To = Contract.ContractAddress,
            Value = transactionParams?.Value,
            Gas = transactionParams?.Gas,
            Data = CallData,
        };

        /// <summary>Sends the call as a transaction and returns its receipt; a revert throws with the node's reason.</summary>
        public Task<TransactionReceipt> SendTransaction(TransactionParams transactionParams = null) =>
            ContractFactory.Transact(Contract.JsonRpcClient, Transaction(transactionParams));
    }

    public class EthFunc<T> : EthFunc
    {
        readonly Func<byte[], T> _decode;

        internal EthFunc(BaseContract contract, byte[] callData, Func<byte[], T> decode) : base(contract, callData) => _decode = decode;

        /// <summary>Runs the call on the node without a transaction and decodes what it returns.</summary>
        public async Task<T> Call(TransactionParams transactionParams = null) =>
            _decode(await Contract.JsonRpcClient.Call(Transaction(transactionParams)));
    }

    public static class ContractFactory
    {
        /// <summary>Deploys the bytecode with the encoded constructor arguments and returns the new contract's address.</summary>
        public static async Task<Address> Deploy(IJsonRpcClient rpcClient, byte[] bytecode, TransactionParams transactionParams, ReadOnlyMemory<byte> constructorArgs)
        {
            var receipt = await Transact(rpcClient, new TransactionParams
            {
                From = transactionParams.From,
                Value = transactionParams.Value,
                Gas = transactionParams.Gas,
                Data = bytecode.Concat(constructorArgs.ToArray()).ToArray(),
            });
            return receipt.ContractAddress.Value;
        }

        internal static async Task<TransactionReceipt> Transact(IJsonRpcClient rpcClient, TransactionParams transaction)
        {
            // Without a gas limit the node's estimate is used; a transaction that would revert fails here with its reason.
            transaction.Gas ??= await rpcClient.EstimateGas(transaction);
            var hash = await rpcClient.SendTransaction(transaction);
            TransactionReceipt receipt;
            while ((receipt = await rpcClient.GetTransactionReceipt(hash)) == null)
                await Task.Delay(50);
            if (!receipt.Status)
                throw new JsonRpcErrorException("Transaction reverted: " + hash);
            return receipt;
        }
    }

    public class ContractDeployer<TContract> where TContract : BaseContract
    {
        readonly IJsonRpcClient _rpcClient;
        readonly byte[] _bytecode;
        readonly TransactionParams _transactionParams;
        readonly Address? _defaultFromAccount;
        readonly ReadOnlyMemory<byte> _constructorArgs;

        public ContractDeployer(IJsonRpcClient rpcClient, byte[] bytecode, TransactionParams transactionParams, Address? defaultFromAccount, ReadOnlyMemory<byte> constructorArgs)
        {
            _rpcClient = rpcClient;
            _bytecode = bytecode;
            _transactionParams = transactionParams ?? new TransactionParams();
            _defaultFromAccount = defaultFromAccount;
            _constructorArgs = constructorArgs;
        }

        /// <summary>Deploys the contract and returns its binding, as the binding's own Deploy does.</summary>
        public async Task<TContract> Deploy()
        {
            var from = _defaultFromAccount ?? _transactionParams.From ?? (await _rpcClient.Accounts())[0];
            _transactionParams.From ??= from;
            var address = await ContractFactory.Deploy(_rpcClient, _bytecode, _transactionParams, _constructorArgs);
            return (TContract)Activator.CreateInstance(typeof(TContract), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { _rpcClient, address, from }, null);
        }
    }

    public abstract class EventLog
    {
        protected EventLog(FilterLogObject log)
        {
        }

        public abstract string EventName { get; }
        public abstract string EventSignature { get; }
        public (string Name, string Type, bool Indexed, object Value)[] LogArgs { get; set; }
    }

    public static class EventLogUtil
    {
        static readonly ConcurrentDictionary<string, Type[]> EventTypes = new ConcurrentDictionary<string, Type[]>();

        /// <summary>Ties the event types to a deployed contract's address; a later call for the same address replaces them.</summary>
        public static void RegisterDeployedContractEventTypes(string address, params Type[] types) =>
            EventTypes[address.ToLowerInvariant()] = types;

        /// <summary>The event registered for the log's address whose signature matches, else null.</summary>
        public static EventLog Parse(string signatureHash, FilterLogObject log)
        {
            if (!EventTypes.TryGetValue(log.Address.GetHexString(true), out var types))
                return null;
            var type = types.FirstOrDefault(t => t.GetCustomAttribute<EventSignatureAttribute>()?.Signature == signatureHash);
            return type == null ? null : (EventLog)Activator.CreateInstance(type, log);
        }
    }

    public class SolcBytecodeInfo
    {
        public SolcBytecodeInfo(string bytecode) => Bytecode = bytecode;
        public string Bytecode { get; }
    }

    /// <summary>The compiled bytecode embedded in the assembly of TContract, as "solc-bytecode.json".</summary>
    public class GeneratedSolcData<TContract>
    {
        public static GeneratedSolcData<TContract> Default { get; } = new GeneratedSolcData<TContract>();

        readonly Lazy<Dictionary<string, Dictionary<string, string>>> _bytecode = new Lazy<Dictionary<string, Dictionary<string, string>>>(() =>
        {
            using var stream = typeof(TContract).Assembly.GetManifestResourceStream("solc-bytecode.json")
                ?? throw new InvalidOperationException("No compiled contracts in " + typeof(TContract).Assembly.GetName().Name);
            return JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(stream);
        });

        public SolcBytecodeInfo GetSolcBytecodeInfo(string solFile, string contractName) =>
            new SolcBytecodeInfo(_bytecode.Value[solFile][contractName]);
    }
}
