/*
 * Tests an ERC-20 token with an EIP-2612 permit against the shared node. Every test deploys a
 * fresh PermitToken, so balances and nonces from one test never carry into another. The transfer
 * tests follow balances and allowances through successful and refused moves. The permit test
 * rebuilds the EIP-712 domain separator and the permit digest by hand. It signs them with a new
 * key and checks that the contract accepts only a matching, unused signature.
 */
using Meadow.Contract;
using Meadow.Core.AbiEncoding;
using Meadow.Core.Crypto;
using Meadow.Core.EthTypes;
using Meadow.DebugSol.Generated;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;
using Nethereum.Signer;
using Xunit;
using static Security.Tests.NodeFixture;

namespace Security.Tests;

[Collection("node")]
public class TokenTests(NodeFixture node)
{
    Address[] Accounts => node.Accounts;

    /// <summary>
    /// The stub's constructor takes one uint256 supply. All of that supply goes to Accounts[0], as
    /// the balance checks below show.
    /// </summary>
    async Task<Address> DeployToken(UInt256 supply) => await node.DeployStub("PermitToken", EncoderFactory.LoadEncoder("uint256", ref supply));

    [Fact]
    public async Task Erc20MovesTokensAndEmits()
    {
        var token = await IERC20.At(node.Client, await DeployToken(1000));
        Assert.Equal((UInt256)1000, await token.totalSupply().Call());
        // Single requires the transfer to emit exactly one log.
        var transfer = Assert.IsType<IERC20.Transfer>(Parse((await token.transfer(Accounts[1], 300).SendTransaction()).Logs.Single()));
        Assert.Equal((Accounts[0], Accounts[1], (UInt256)300), (transfer.from, transfer.to, transfer.value));
        await token.transfer(Accounts[2], 200).SendTransaction();
        // Accounts[0] started with 1000 and sent 300 and then 200, leaving 500.
        Assert.Equal((UInt256)500, await token.balanceOf(Accounts[0]).Call());
        Assert.Equal((UInt256)300, await token.balanceOf(Accounts[1]).Call());
        Assert.Equal((UInt256)200, await token.balanceOf(Accounts[2]).Call());

        var approval = Assert.IsType<IERC20.Approval>(Parse((await token.approve(Accounts[1], 250).SendTransaction()).Logs.Single()));
        Assert.Equal((Accounts[0], Accounts[1], (UInt256)250), (approval.owner, approval.spender, approval.value));
        Assert.Equal((UInt256)250, await token.allowance(Accounts[0], Accounts[1]).Call());
        // Sent by Accounts[1], the spender, which spends 100 of its 250 allowance, so 150 remains.
        await token.transferFrom(Accounts[0], Accounts[3], 100).SendTransaction(From(Accounts[1]));
        Assert.Equal((UInt256)100, await token.balanceOf(Accounts[3]).Call());
        Assert.Equal((UInt256)150, await token.allowance(Accounts[0], Accounts[1]).Call());
    }

    [Fact]
    public async Task Erc20RefusesOverBalanceAndOverAllowance()
    {
        var token = await IERC20.At(node.Client, await DeployToken(1000));
        // Asks for 1001, one more than the whole balance.
        await Refused("transfer amount exceeds balance", token.transfer(Accounts[2], 1001).SendTransaction());
        await token.approve(Accounts[1], 10).SendTransaction();
        // 11 exceeds the approved 10 by one. The next line confirms that neither refused call
        // moved any tokens.
        await Refused("insufficient allowance", token.transferFrom(Accounts[0], Accounts[3], 11).SendTransaction(From(Accounts[1])));
        Assert.Equal((UInt256)1000, await token.balanceOf(Accounts[0]).Call());
        // Accounts[5] is a plain account with no contract code, so the balanceOf call is expected
        // to fail with ArgumentException and not with a node error.
        var noToken = await IERC20.At(node.Client, Accounts[5]);
        await Assert.ThrowsAsync<ArgumentException>(() => noToken.balanceOf(Accounts[0]).Call());
    }

    [Fact]
    public async Task PermitSetsTheAllowanceOnlyWithTheOwnersSignature()
    {
        var address = await DeployToken(1000);
        var permit = await IERC20Permit.At(node.Client, address);
        // The owner only signs and never sends a transaction, so it needs no funds on the node.
        var key = EthECKey.GenerateKey();
        var owner = new Address(key.GetPublicAddress());

        IEnumerable<byte> domainType = Keccak("EIP712Domain(string name,string version,uint256 chainId,address verifyingContract)"), name = Keccak("PermitToken"), version = Keccak("1");
        var chainId = await node.Client.ChainID();
        // ABI-encodes five 32-byte words (type hash, name hash, version hash, chain id and the
        // token's own address as verifying contract) and hashes them. The contract's
        // DOMAIN_SEPARATOR must equal the result.
        var domain = KeccakHash.ComputeHash(EncoderUtil.Encode(EncoderFactory.LoadEncoder("bytes32", ref domainType), EncoderFactory.LoadEncoder("bytes32", ref name),
            EncoderFactory.LoadEncoder("bytes32", ref version), EncoderFactory.LoadEncoder("uint256", ref chainId), EncoderFactory.LoadEncoder("address", ref address)));
        Assert.Equal(domain, await permit.DOMAIN_SEPARATOR().Call());
        Assert.Equal((UInt256)0, await permit.nonces(owner).Call());

        (byte v, byte[] r, byte[] s) Sign(UInt256 value, UInt256 nonce, UInt256 deadline)
        {
            IEnumerable<byte> permitType = Keccak("Permit(address owner,address spender,uint256 value,uint256 nonce,uint256 deadline)");
            var spender = Accounts[1];
            // The spender is always Accounts[1], so this signature only covers permits for that
            // spender, with the given value, nonce and deadline.
            var structHash = KeccakHash.ComputeHash(EncoderUtil.Encode(EncoderFactory.LoadEncoder("bytes32", ref permitType), EncoderFactory.LoadEncoder("address", ref owner),
                EncoderFactory.LoadEncoder("address", ref spender), EncoderFactory.LoadEncoder("uint256", ref value), EncoderFactory.LoadEncoder("uint256", ref nonce),
                EncoderFactory.LoadEncoder("uint256", ref deadline)));
            // The digest is keccak(0x19 0x01 ‖ domain ‖ structHash), as EIP-712 lays out.
            // SignAndCalculateV also returns the recovery byte v.
            var signature = key.SignAndCalculateV(KeccakHash.ComputeHash(new byte[] { 0x19, 0x01 }.Concat(domain).Concat(structHash).ToArray()));
            // R or S can come back shorter than 32 bytes when they start with zero bytes. For
            // example, a 31-byte R gets one zero byte added in front to make a full word.
            static byte[] Word(byte[] bytes) => new byte[32 - bytes.Length].Concat(bytes).ToArray();
            return (signature.V[0], Word(signature.R), Word(signature.S));
        }

        UInt256 deadline = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
        var (v, r, s) = Sign(500, 0, deadline);
        // Sent by the client's default sender and not by the owner, so only the signature
        // authorizes the allowance.
        await permit.permit(owner, Accounts[1], 500, deadline, v, r, s).SendTransaction();
        Assert.Equal((UInt256)500, await (await IERC20.At(node.Client, address)).allowance(owner, Accounts[1]).Call());
        Assert.Equal((UInt256)1, await permit.nonces(owner).Call());

        // Replaying the same signature fails, because the owner's nonce is now 1 while the
        // signature covers nonce 0.
        await Refused("invalid signature", permit.permit(owner, Accounts[1], 500, deadline, v, r, s).SendTransaction());
        (v, r, s) = Sign(600, 1, deadline);
        // This signature covers 600 with nonce 1, but the call submits 700, so the signed digest
        // no longer matches and the permit is refused.
        await Refused("invalid signature", permit.permit(owner, Accounts[1], 700, deadline, v, r, s).SendTransaction());
    }
}
