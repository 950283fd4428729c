// Stand-in for an ERC20 token with permit that the IERC20 and IERC20Permit bindings attach to (outside code).
// SPDX-License-Identifier: MIT
pragma solidity ^0.8.0;

import "@openzeppelin/contracts/token/ERC20/ERC20.sol";
import "@openzeppelin/contracts/token/ERC20/extensions/ERC20Permit.sol";

contract PermitToken is ERC20, ERC20Permit {
    constructor(uint256 supply) ERC20("PermitToken", "PMT") ERC20Permit("PermitToken") {
        _mint(msg.sender, supply);
    }
}
