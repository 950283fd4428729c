namespace Meadow.DebugSol.Generated {



    /// <summary>
    /// External interface of AccessControl declared to support ERC165 detection.
    /// Compilation Warnings:
    ///   Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/access/IAccessControl.sol:64:9:
    ///   |
    /// 64 |         bytes32 role,
    ///   |         ^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/access/IAccessControl.sol:65:9:
    ///   |
    /// 65 |         address account
    ///   |         ^^^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///   --> @openzeppelin/contracts/access/IAccessControl.sol:92:9:
    ///    |
    /// 92 |         bytes32 role,
    ///    |         ^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///   --> @openzeppelin/contracts/access/IAccessControl.sol:93:9:
    ///    |
    /// 93 |         address account
    ///    |         ^^^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///   --> @openzeppelin/contracts/access/IAccessControl.sol:119:9:
    ///    |
    /// 119 |         bytes32 role,
    ///    |         ^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///   --> @openzeppelin/contracts/access/IAccessControl.sol:120:9:
    ///    |
    /// 120 |         address account
    ///    |         ^^^^^^^^^^^^^^^
    /// </summary>
    [Meadow.Contract.SolidityContractAttribute(typeof(IAccessControl), CONTRACT_SOL_FILE, CONTRACT_NAME)]
    public class IAccessControl : Meadow.Contract.BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/access/IAccessControl.sol";
        public const string CONTRACT_NAME = "IAccessControl";
        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
        protected override string ContractName => CONTRACT_NAME;
        private IAccessControl(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.Core.EthTypes.Address address, Meadow.Core.EthTypes.Address defaultFromAccount) : base(rpcClient, address, defaultFromAccount)
        {
            // Registers this contract's event classes under its 0x-prefixed address, so logs from
            // this address can be decoded into RoleAdminChanged, RoleGranted and RoleRevoked. Any
            // new event class must be added to this list.
            Meadow.Contract.EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(withPrefix:true), new System.Type[] {
                    typeof(Meadow.DebugSol.Generated.IAccessControl.RoleAdminChanged),
                    typeof(Meadow.DebugSol.Generated.IAccessControl.RoleGranted),
                    typeof(Meadow.DebugSol.Generated.IAccessControl.RoleRevoked)
                });
        }

        #region Create contract access

        /// <summary>Returns a deployed contract at the address.</summary>
        /// <param name="rpcClient">The RPC client to use for contract communication.</param>
        /// <param name="address">The deployed address of the contract.</param>
        /// <param name="defaultFromAccount">Optional default account to send transactions from. If not provided, the first account from `eth_accounts` will be used.</param>
        public static async System.Threading.Tasks.Task<Meadow.DebugSol.Generated.IAccessControl> At(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.Core.EthTypes.Address address, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // With no default sender given, the first account the node reports is used. If the
            // node reports no accounts, the index throws before any facade is built.
            defaultFromAccount = defaultFromAccount ?? (await rpcClient.Accounts())[0];
            return new Meadow.DebugSol.Generated.IAccessControl(rpcClient, address, defaultFromAccount.Value);
        }

        /// <summary>
        /// Constructs an instance of the contract facade without specifying a contract address or default from account.
        /// </summary>
        /// <remarks>If this constructor is used, the returned instance will not be usuable until you call <see cref="BaseContract.AttachExisting(Meadow.Core.EthTypes.Address, Meadow.Core.EthTypes.Address)"/>.</remarks>
        public IAccessControl()
        {
        }
        #endregion
        #region Contract deployment
        /// <summary>
        /// The interface has no implementation, so deployment is marked obsolete. Callers are
        /// warned at compile time that this path is not expected to produce a working contract.
        /// </summary>
        [System.Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static async System.Threading.Tasks.Task<Meadow.DebugSol.Generated.IAccessControl> Deploy(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.JsonRpc.Types.TransactionParams transactionParams = null, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // A params object is created first so that its From can be read on the next line
            // without a null check.
            transactionParams = transactionParams ?? new Meadow.JsonRpc.Types.TransactionParams();
            // Sender precedence is the explicit default, then transactionParams.From, then the
            // node's first account. The node is only queried when neither of the first two is set.
            defaultFromAccount = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
            // The From of the deploy transaction is filled in only if it was empty. So the
            // deploying sender and the facade's default sender match, unless the caller set From
            // to a different account.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;
            // The contract has no constructor parameters, so nothing is appended after the
            // bytecode.
            byte[] constructorArgBytes = System.Array.Empty<byte>();
            // Reading BYTECODE_BYTES.Value here triggers the one-time hex decode if it has not run
            // yet.
            var address = await Meadow.Contract.ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorArgBytes);
            return new Meadow.DebugSol.Generated.IAccessControl(rpcClient, address, defaultFromAccount.Value);
        }

        [System.Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static Meadow.Contract.ContractDeployer<Meadow.DebugSol.Generated.IAccessControl> New(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.JsonRpc.Types.TransactionParams transactionParams = null, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // The deployer receives the same empty constructor arguments. Unlike Deploy, this
            // passes transactionParams and defaultFromAccount through as given, including null.
            System.ReadOnlyMemory<byte> constructorArgBytes = System.Array.Empty<byte>();
            return new Meadow.Contract.ContractDeployer<Meadow.DebugSol.Generated.IAccessControl>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorArgBytes);
        }
        #endregion

        #region Function factory methods
        /// <param name="role">byte32</param>
        /// <returns>byte32</returns>
        public Meadow.Contract.EthFunc<byte[]> getRoleAdmin(System.Collections.Generic.IEnumerable<byte> role)
        {
            // The selector is derived from this exact canonical signature, with no spaces and no
            // parameter names. Any change to the text changes the 4-byte selector. Call data is
            // the 4-byte selector plus one 32-byte word: 36 bytes.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("getRoleAdmin(bytes32)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref role)
                });
            // The single bytes32 return word is decoded into a byte array.
            return Meadow.Contract.EthFunc.Create<byte[]>(this, data, "bytes32", Meadow.Core.AbiEncoding.DecoderFactory.Decode);
        }

        /// <param name="role">byte32</param>
        /// <param name="account">address</param>
        /// <returns></returns>
        public Meadow.Contract.EthFunc grantRole(System.Collections.Generic.IEnumerable<byte> role, Meadow.Core.EthTypes.Address account)
        {
            // Call data is the selector plus two 32-byte words: 4 + 64 = 68 bytes. The address is
            // left-padded into its word. The encoder order must match the order in the signature.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("grantRole(bytes32,address)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref role),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref account)
                });
            // No return type is declared, so no decoder is attached.
            return Meadow.Contract.EthFunc.Create(this, data);
        }

        /// <param name="role">byte32</param>
        /// <param name="account">address</param>
        /// <returns>bool</returns>
        public Meadow.Contract.EthFunc<bool> hasRole(System.Collections.Generic.IEnumerable<byte> role, Meadow.Core.EthTypes.Address account)
        {
            // Same 68-byte layout as grantRole, but with a bool result decoded from the returned
            // word.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("hasRole(bytes32,address)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref role),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref account)
                });
            return Meadow.Contract.EthFunc.Create<bool>(this, data, "bool", Meadow.Core.AbiEncoding.DecoderFactory.Decode);
        }

        /// <param name="role">byte32</param>
        /// <param name="account">address</param>
        /// <returns></returns>
        public Meadow.Contract.EthFunc renounceRole(System.Collections.Generic.IEnumerable<byte> role, Meadow.Core.EthTypes.Address account)
        {
            // Same 68-byte layout as grantRole and revokeRole; only the signature text, and so the
            // selector, differs.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("renounceRole(bytes32,address)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref role),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref account)
                });
            return Meadow.Contract.EthFunc.Create(this, data);
        }

        /// <param name="role">byte32</param>
        /// <param name="account">address</param>
        /// <returns></returns>
        public Meadow.Contract.EthFunc revokeRole(System.Collections.Generic.IEnumerable<byte> role, Meadow.Core.EthTypes.Address account)
        {
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("revokeRole(bytes32,address)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref role),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref account)
                });
            return Meadow.Contract.EthFunc.Create(this, data);
        }

        /// <summary>
        /// Fallback function used to construct a function call with function data but no ABI encoding
        /// </summary>
        public Meadow.Contract.EthFunc FallbackFunction => Meadow.Contract.EthFunc.Create(this, System.Array.Empty<byte>());
        #endregion
        #region Contract bytecode
        /// <summary>
        /// Lazy defers the hex-to-bytes conversion until first use and then shares one array across
        /// all callers. It is static per contract type, so callers must not modify the returned
        /// array.
        /// </summary>
        public static System.Lazy<byte[]> BYTECODE_BYTES = new System.Lazy<byte[]>(() => Meadow.Core.Utils.HexUtil.HexToBytes(Meadow.Contract.GeneratedSolcData<IAccessControl>.Default.GetSolcBytecodeInfo(CONTRACT_SOL_FILE, CONTRACT_NAME).Bytecode));
        #endregion

        #region Contract Events
        /// <summary>
        /// Emitted when <code>newAdminRole</code> is set as <code>role</code>&#39;s admin role, replacing <code>previousAdminRole</code>
        /// <p>
        /// <code>DEFAULT_ADMIN_ROLE</code> is the starting admin for all roles, despite
        /// <code>RoleAdminChanged</code> not being emitted signaling this.
        /// </p>
        /// </summary>
        [Meadow.Contract.EventSignatureAttribute("bd79b86ffe0ab8e8776151514217cd7cacd52c909f66475c3af44e129f0b00ff")]
        public class RoleAdminChanged : Meadow.Contract.EventLog
        {
            /// <summary>
            /// This is the keccak-256 hash of the event signature, which appears as topic 0 of
            /// matching logs. It must stay identical to the EventSignatureAttribute value above.
            /// </summary>
            public const string SIGNATURE = "bd79b86ffe0ab8e8776151514217cd7cacd52c909f66475c3af44e129f0b00ff";
            public readonly byte[] role;
            public readonly byte[] previousAdminRole;
            public readonly byte[] newAdminRole;
            public override string EventName => "RoleAdminChanged";
            public override string EventSignature => SIGNATURE;
            public RoleAdminChanged(Meadow.JsonRpc.Types.FilterLogObject log) : base(log)
            {
                {
                    // Topic 0 is the signature hash, so it is skipped. The remaining topics are
                    // 32-byte words, one per indexed argument, read back to back. Three indexed
                    // arguments give 3 topics and 96 bytes.
                    byte[] data = System.Runtime.InteropServices.MemoryMarshal.AsBytes<Meadow.Core.EthTypes.Data>(log.Topics.AsSpan().Slice(1)).ToArray();
                    // These types must follow the order in which the indexed arguments appear in
                    // the topics.
                    var abiTypes = new Meadow.Core.AbiEncoding.AbiTypeInfo[] {
                        "bytes32",
                        "bytes32",
                        "bytes32",
                    };
                    var decodeBuffer = new Meadow.Core.AbiEncoding.AbiDecodeBuffer(data, abiTypes);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[0], ref decodeBuffer, ref this.role);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[1], ref decodeBuffer, ref this.previousAdminRole);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[2], ref decodeBuffer, ref this.newAdminRole);
                }
                {
                    // Every argument of this event is indexed, so the data section holds nothing
                    // to decode. The buffer is built with an empty type list.
                    byte[] data = log.Data.ToArray();
                    var abiTypes = System.Array.Empty<Meadow.Core.AbiEncoding.AbiTypeInfo>();
                    var decodeBuffer = new Meadow.Core.AbiEncoding.AbiDecodeBuffer(data, abiTypes);
                }
                // Each entry is (name, ABI type, indexed flag, decoded value). All three are
                // marked indexed because they came from topics.
                base.LogArgs = new (string, string, bool, object)[] {
                        ("role", "bytes32", true, this.role),
                        ("previousAdminRole", "bytes32", true, this.previousAdminRole),
                        ("newAdminRole", "bytes32", true, this.newAdminRole),
                    };
            }
        }
        /// <summary>
        /// Emitted when <code>account</code> is granted <code>role</code>.
        /// <p>
        /// <code>sender</code> is the account that originated the contract call. This account bears the admin role (for the granted role).
        /// Expected in cases where the role was granted using the internal <see cref="Meadow.DebugSol.Generated.AccessControl._grantRole"/>.
        /// </p>
        /// </summary>
        [Meadow.Contract.EventSignatureAttribute("2f8788117e7eff1d82e926ec794901d17c78024a50270940304540a733656f0d")]
        public class RoleGranted : Meadow.Contract.EventLog
        {
            public const string SIGNATURE = "2f8788117e7eff1d82e926ec794901d17c78024a50270940304540a733656f0d";
            public readonly byte[] role;
            public readonly Meadow.Core.EthTypes.Address account;
            public readonly Meadow.Core.EthTypes.Address sender;
            public override string EventName => "RoleGranted";
            public override string EventSignature => SIGNATURE;
            public RoleGranted(Meadow.JsonRpc.Types.FilterLogObject log) : base(log)
            {
                {
                    // Addresses arrive as 32-byte topic words. The address decoder reads them from
                    // the right-aligned 20 bytes of each word.
                    byte[] data = System.Runtime.InteropServices.MemoryMarshal.AsBytes<Meadow.Core.EthTypes.Data>(log.Topics.AsSpan().Slice(1)).ToArray();
                    // The order is role, account, sender, matching topics 1 to 3.
                    var abiTypes = new Meadow.Core.AbiEncoding.AbiTypeInfo[] {
                        "bytes32",
                        "address",
                        "address",
                    };
                    var decodeBuffer = new Meadow.Core.AbiEncoding.AbiDecodeBuffer(data, abiTypes);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[0], ref decodeBuffer, ref this.role);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[1], ref decodeBuffer, ref this.account);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[2], ref decodeBuffer, ref this.sender);
                }
                {
                    // No argument is non-indexed, so the log data section is left undecoded.
                    byte[] data = log.Data.ToArray();
                    var abiTypes = System.Array.Empty<Meadow.Core.AbiEncoding.AbiTypeInfo>();
                    var decodeBuffer = new Meadow.Core.AbiEncoding.AbiDecodeBuffer(data, abiTypes);
                }
                base.LogArgs = new (string, string, bool, object)[] {
                        ("role", "bytes32", true, this.role),
                        ("account", "address", true, this.account),
                        ("sender", "address", true, this.sender),
                    };
            }
        }
        /// <summary>
        /// Emitted when <code>account</code> is revoked <code>role</code>.
        /// <p>
        /// <code>sender</code> is the account that originated the contract call:
        ///   - if using <code>revokeRole</code>, it is the admin role bearer
        ///   - if using <code>renounceRole</code>, it is the role bearer (i.e. <code>account</code>)
        /// </p>
        /// </summary>
        [Meadow.Contract.EventSignatureAttribute("f6391f5c32d9c69d2a47ea670b442974b53935d1edc7fd64eb21e047a839171b")]
        public class RoleRevoked : Meadow.Contract.EventLog
        {
            public const string SIGNATURE = "f6391f5c32d9c69d2a47ea670b442974b53935d1edc7fd64eb21e047a839171b";
            public readonly byte[] role;
            public readonly Meadow.Core.EthTypes.Address account;
            public readonly Meadow.Core.EthTypes.Address sender;
            public override string EventName => "RoleRevoked";
            public override string EventSignature => SIGNATURE;
            public RoleRevoked(Meadow.JsonRpc.Types.FilterLogObject log) : base(log)
            {
                {
                    // The layout is the same as RoleGranted: topic 0 is skipped, then role,
                    // account and sender take one 32-byte topic each.
                    byte[] data = System.Runtime.InteropServices.MemoryMarshal.AsBytes<Meadow.Core.EthTypes.Data>(log.Topics.AsSpan().Slice(1)).ToArray();
                    var abiTypes = new Meadow.Core.AbiEncoding.AbiTypeInfo[] {
                        "bytes32",
                        "address",
                        "address",
                    };
                    var decodeBuffer = new Meadow.Core.AbiEncoding.AbiDecodeBuffer(data, abiTypes);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[0], ref decodeBuffer, ref this.role);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[1], ref decodeBuffer, ref this.account);
                    Meadow.Core.AbiEncoding.DecoderFactory.Decode(abiTypes[2], ref decodeBuffer, ref this.sender);
                }
                {
                    // All arguments come from topics, so the data section carries nothing to
                    // decode.
                    byte[] data = log.Data.ToArray();
                    var abiTypes = System.Array.Empty<Meadow.Core.AbiEncoding.AbiTypeInfo>();
                    var decodeBuffer = new Meadow.Core.AbiEncoding.AbiDecodeBuffer(data, abiTypes);
                }
                base.LogArgs = new (string, string, bool, object)[] {
                        ("role", "bytes32", true, this.role),
                        ("account", "address", true, this.account),
                        ("sender", "address", true, this.sender),
                    };
            }
        }
        #endregion
    } // IAccessControl
} // Meadow.DebugSol.Generated
