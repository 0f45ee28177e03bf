const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const net = require('node:net');
const { chromium } = require('playwright-core');

let server, browser, page, url;
const errors = [];
const sleep = (ms) => new Promise((resolve) => setTimeout(resolve, ms));
const shown = (id) => page.locator('#' + id).isVisible();

before(async () => {
  const probe = net.createServer().listen(0, '127.0.0.1');
  await new Promise((resolve) => probe.on('listening', resolve));
  url = `http://127.0.0.1:${probe.address().port}/Default.aspx`;
  server = spawn('bash', [`${__dirname}/../example/serve`], { env: { ...process.env, PORT: probe.address().port }, detached: true, stdio: ['ignore', 'ignore', 'inherit'] });
  probe.close();
  for (let i = 0; !(await fetch(url).then((r) => r.ok, () => false)); i++) {
    if (i > 180) throw new Error('example/serve did not answer');
    await sleep(1000);
  }
  browser = await chromium.launch({ executablePath: '/usr/bin/chromium', args: ['--disable-gpu', '--disable-quic'] });
  page = await browser.newPage();
  page.on('pageerror', (e) => errors.push(e.message));
  await page.goto(url);
});

after(async () => {
  await browser?.close();
  process.kill(-server.pid);
});

test('the page creates each behavior with the properties its extender sets', async () => {
  const html = await (await fetch(url)).text(), created = {};
  for (const m of html.matchAll(/\$create\(ChurnedAjaxToolkit\.TextEditBehavior, (\{.*?\}), (.*?), null, \$get\("(\w+)"\)\)/g)) created[m[3]] = [JSON.parse(m[1]), m[2]];
  assert.deepStrictEqual(created, {
    Name: [{ LabelCssClass: 'label', LabelHoverCssClass: 'hover', LabelTooltipText: 'Click to edit', MaxTextboxWidth: 300, MinTextboxWidth: 150, TextboxCssClass: 'box', TextboxTooltipText: 'Leave to save' }, '{"clientEdited":onEdited}'],
    Notes: [{ ActivationMode: 2, BlankText: '(double-click to add notes)', MaxTextboxHeight: 120, MinTextboxHeight: 60, ResizeTextboxWidth: false }, 'null'],
    City: [{ ActivationMode: 0, HoverActivationDelay: 400 }, 'null'],
  });
  assert.match(html, /<link rel="stylesheet" href="\/WebResource/);
  for (const resource of html.match(/\/\w+Resource\.axd[^"]*/g)) {
    assert.strictEqual((await fetch(new URL(resource.replace(/&amp;/g, '&'), url))).status, 200);
  }
});

test('a click turns the label into the textbox, and leaving it shows and reports the edit', async () => {
  const label = page.locator('span:has(+ #Name)'), box = page.locator('#Name'), edited = page.locator('#edited');
  assert.deepStrictEqual([await label.textContent(), await label.getAttribute('title'), await shown('Name')], ['Ada', 'Click to edit', false]);
  await label.hover();
  assert.match(await label.getAttribute('class'), /\blabel hover$/);
  await label.click();
  await box.blur();
  assert.strictEqual(await edited.textContent(), '');
  await label.click();
  assert.deepStrictEqual(await box.evaluate((e) => [e === document.activeElement, e.className, e.title, e.style.width]), [true, 'box', 'Leave to save', '150px']);
  await box.fill('Grace Hopper');
  await box.blur();
  assert.deepStrictEqual([await label.textContent(), await shown('Name'), await edited.textContent(), errors], ['Grace Hopper', false, 'Grace Hopper', []]);
});

test('double-click and hover modes open on their own gesture alone', async () => {
  const notes = page.locator('span:has(+ #Notes)'), city = page.locator('span:has(+ #City)');
  assert.strictEqual(await notes.textContent(), '(double-click to add notes)');
  await notes.click();
  assert.strictEqual(await shown('Notes'), false);
  await notes.dblclick();
  assert.deepStrictEqual(await page.locator('#Notes').evaluate((e) => [e.style.width, e.style.height]), ['', '60px']);
  await city.hover();
  await sleep(200);
  await page.mouse.move(0, 0);
  await sleep(400);
  assert.strictEqual(await shown('City'), false);
  await city.hover();
  await sleep(200);
  assert.strictEqual(await shown('City'), false);
  await sleep(400);
  assert.strictEqual(await shown('City'), true);
});
