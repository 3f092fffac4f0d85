// Opens src/LocalPlayer/mainPage.html from a file: URL in headless Chromium, with a
// targetList.js written as Home.tryToPlayback writes it, against a server on this machine.
const test = require("node:test");
const assert = require("node:assert");
const fs = require("node:fs");
const http = require("node:http");
const os = require("node:os");
const path = require("node:path");
const { spawn } = require("node:child_process");

// A 1x1 GIF, so that the probe's image loads.
const favicon = Buffer.from("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7", "base64");

test("mainPage keeps probing while the server fails, then opens the target", async () => {
	const requests = [];
	let failures = 1;
	let arrived;
	const onTarget = new Promise((resolve) => { arrived = resolve; });
	const server = http.createServer((request, response) => {
		// The browser asks for the target's own /favicon.ico on its own; that is not the page's.
		if ("/favicon.ico" !== request.url) {
			requests.push(request.url);
		}
		if (request.url.startsWith("/favicon.ico?x=")) {
			if (0 < failures--) {
				response.writeHead(503).end();
			} else {
				response.writeHead(200, { "Content-Type": "image/gif" }).end(favicon);
			}
		} else if ("/target.html" === request.url) {
			response.writeHead(200, { "Content-Type": "text/html" }).end("<p>target</p>");
			arrived();
		} else {
			response.writeHead(404).end();
		}
	});
	await new Promise((resolve) => server.listen(0, "127.0.0.1", resolve));
	const sServer = "http://127.0.0.1:" + server.address().port + "/";

	const sDir = fs.mkdtempSync(path.join(os.tmpdir(), "localplayer-"));
	fs.copyFileSync(path.join(__dirname, "..", "src", "LocalPlayer", "mainPage.html"), path.join(sDir, "mainPage.html"));
	fs.mkdirSync(path.join(sDir, "player1"));
	fs.writeFileSync(path.join(sDir, "player1", "targetList.js"),
		"var target=\"" + sServer + "target.html\";\nvar netTest=\"" + sServer + "favicon.ico?x=\";");

	const browser = spawn(process.env.CHROMIUM || "/usr/bin/chromium", ["--headless", "--no-sandbox", "--disable-gpu",
		"--disable-quic", "--no-first-run", "--disable-background-networking", "--disable-component-update",
		"--disable-sync", "--user-data-dir=" + path.join(sDir, "profile"),
		"file://" + path.join(sDir, "mainPage.html") + "?display=1"], { stdio: "ignore", detached: true });
	const exited = new Promise((resolve) => browser.on("exit", resolve));
	const timeout = setTimeout(() => arrived("timeout"), 30000);
	const result = await onTarget;
	clearTimeout(timeout);
	// Kills the whole process group, so that no helper process still writes to the profile.
	process.kill(-browser.pid, "SIGKILL");
	await exited;
	server.close();
	fs.rmSync(sDir, { recursive: true, force: true, maxRetries: 10, retryDelay: 200 });

	assert.notStrictEqual(result, "timeout", "the target was not opened: " + requests.join(" "));
	assert.strictEqual(requests.length, 3, requests.join(" "));
	assert.match(requests[0], /^\/favicon\.ico\?x=\d+$/);
	assert.match(requests[1], /^\/favicon\.ico\?x=\d+$/);
	assert.strictEqual(requests[2], "/target.html");
});
