// SPDX-License-Identifier: MIT
pragma solidity ^0.8.0;

import "./contracts/activity/NFTClaimStage2WL.sol";

contract DbgEntry {
    event EvmPrint(string);

    constructor() {
        emit EvmPrint("DbgEntry.constructor");
    }
}
