// Compiles Test1.t.sol and every stubs/*.sol with solc-js, resolving imports from this folder and
// node_modules, and writes { sourceUnitName: { contractName: bytecodeHex } } to the path given.
const fs = require("fs");
const path = require("path");
const solc = require("solc");

const root = __dirname;
const files = ["Test1.t.sol", ...fs.readdirSync(path.join(root, "stubs")).filter(f => f.endsWith(".sol")).map(f => "stubs/" + f)];
const input = {
  language: "Solidity",
  sources: Object.fromEntries(files.map(f => [f, { content: fs.readFileSync(path.join(root, f), "utf8") }])),
  settings: { outputSelection: { "*": { "*": ["evm.bytecode.object"] } } },
};
const findImports = name => {
  const file = path.join(root, name.startsWith("@") ? "node_modules" : "", name);
  return fs.existsSync(file) ? { contents: fs.readFileSync(file, "utf8") } : { error: "not found: " + name };
};
const output = JSON.parse(solc.compile(JSON.stringify(input), { import: findImports }));
const errors = (output.errors || []).filter(e => e.severity === "error");
if (errors.length) {
  errors.forEach(e => console.error(e.formattedMessage));
  process.exit(1);
}
const bytecode = {};
for (const [file, contracts] of Object.entries(output.contracts))
  bytecode[file] = Object.fromEntries(Object.entries(contracts).map(([name, c]) => [name, c.evm.bytecode.object]));
fs.mkdirSync(path.dirname(path.resolve(process.argv[2])), { recursive: true });
fs.writeFileSync(process.argv[2], JSON.stringify(bytecode));
