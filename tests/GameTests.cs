/*
 * Drives the game through Player.Main, one input line per frame, then asserts on the console text
 * and on the scene's objects. The constructor gives each test a fresh PlayerPrefs file, clears the
 * static quit flag and captures console output before any play. After Play returns, a test can
 * call Player.Frame directly to go on in the same scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Player's state is shared: one test at a time, each with its own PlayerPrefs file.
public class GameTests {
	/// <summary>
	/// Five empty frames: as the first test shows, three show the loading screen at 0, 25 and 50 %
	/// and two more reach the game scene, whose scripts start within that fifth frame.
	/// </summary>
	const string Game = "\n\n\n\n\n";
	readonly StringWriter output = new();

	public GameTests() {
		PlayerPrefs.path = Path.GetTempFileName();
		// Main's loop ends once this static flag is set, so a test after one that quit would read
		// no input without this reset.
		Application.quit = false;
		Console.SetOut(output);
	}

	string Play(string input) {
		Console.SetIn(new StringReader(input));
		// Main reloads the loading level, clearing every object from the previous test, and
		// returns when the reader runs dry.
		Player.Main();
		return output.ToString();
	}

	static Transform Find(string name) => GameObject.Find(name).transform;

	static string Active() => string.Join(" ", GameObject.all.Where(g => g.activeSelf).Select(g => g.name));

	[Fact]
	public void LoadingScreenCountsUpWithItsBarThenLoadsTheGame() {
		Assert.Contains("Loading Game 0 %\n--\nLoading Game 25 %\n--\nLoading Game 50 %", Play("\n\n\n"));
		// Three frames give 50 %, so the bar's x scale is 0.5.
		Assert.Equal(0.5f, Find("progressBar").localScale.x);
		Player.Frame("");
		Player.Frame("");
		Assert.NotNull(Find("car"));
	}

	[Fact]
	public void AdsLoadThenTheInterstitialShowsAndTheBannerSitsAtTheBottom() {
		Assert.Matches("interstitial \\S+ loaded\ninterstitial \\S+ shown\n(.|\n)*320x50 banner \\S+ at Bottom loaded", Play(Game));
	}

	[Fact]
	public void StartingPlaySwitchesTheGameOnAndSpawnsOneCoinAtASpawnPoint() {
		Play(Game + "\n");
		Assert.Equal("car camera menu moregames spawn spawn spawn ads", Active());
		Player.Frame("send menu gameStart");
		// The menu's gameStart takes effect on the next frame.
		Player.Frame("");
		Assert.Equal("car camera controls arrow spawn spawn spawn ads coin(Clone)", Active());
		Assert.True(GameObject.Find("car").GetComponent<CarControllerV2>().enabled && GameObject.Find("camera").GetComponent<CarCameraScript>().enabled);
		Assert.Contains(GameObject.FindGameObjectsWithTag("spawns"), s => s.transform.position == Find("coin(Clone)").position);
	}

	[Fact]
	public void DrivingOntoTheCoinScoresTenSavesItAndSpawnsTheNext() {
		Assert.Contains("Score: 10", Play(Game + "send menu gameStart\nmove car coin(Clone)"));
		// The move and the trigger check happen in the same frame, so the coin is already gone
		// when Play returns.
		Assert.Null(GameObject.Find("coin(Clone)"));
		Assert.Equal(10, PlayerPrefs.GetInt("para"));
		Player.Frame("move car camera");
		Assert.NotNull(GameObject.Find("coin(Clone)"));
	}

	[Fact]
	public void TheScoreIsReadBackFromParaAndDrawnTopRight() {
		PlayerPrefs.SetInt("para", 30);
		Assert.Contains("label Rect { x = 600, y = 10, width = 100, height = 50 }: Score: 30", Play(Game));
	}

	[Fact]
	public void TheArrowPointsAtTheCoinAndTheCoinSpinsTwentyDegreesASecond() {
		Play(Game + "send menu gameStart\n");
		var coin = Find("coin(Clone)");
		var to = coin.position - Find("arrow").position;
		Assert.Equal(MathF.Atan2(to.x, to.z) * 180 / MathF.PI, Find("arrow").rotation.y, 3);
		var before = coin.rotation.y;
		// Stepping by Time.deltaTime makes the loop cover one second of game time, which at 0.05 s
		// per frame is about twenty frames.
		for (var t = 0f; t < 1; t += Time.deltaTime)
			Player.Frame("");
		Assert.Equal(before + 20, coin.rotation.y, 3);
	}

	[Fact]
	public void RateOpensTheStorePage() {
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.cyneno.policecarsimulator", Play(Game + "send menu gameRate"));
	}

	[Theory]
	[InlineData("send menu gameExit")]
	[InlineData("Escape")]
	public void LeavingEndsPlay(string input) {
		// The trailing gameRate checks that no frame runs after quitting, because no "open" line
		// may appear.
		var shown = Play(Game + input + "\nsend menu gameRate");
		Assert.Contains("quit\n", shown);
		Assert.DoesNotContain("open", shown);
	}

	[Fact]
	public void MoreGamesShowsItsIconOnceTheImageIsHereAndOpensTheLink() {
		// The listener on a free loopback port serves as the HTTP proxy, so WWW's requests reach
		// it; each requested path found in files gets a 200 reply with that body, and any other
		// path gets a 404.
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		var files = new Dictionary<string, string> { ["/ads.txt"] = "http://m.elrano.example/game", ["/photo.txt"] = "http://m.elrano.example/none.png" };
		var proxy = HttpClient.DefaultProxy;
		HttpClient.DefaultProxy = new WebProxy("http://" + server.LocalEndpoint);
		_ = Task.Run(async () => {
			while (true) {
				using var client = await server.AcceptTcpClientAsync();
				var request = new StreamReader(client.GetStream());
				var found = files.TryGetValue(new Uri(request.ReadLine().Split(' ')[1]).AbsolutePath, out var body);
				// Skips the request headers up to the blank line before answering.
				while (request.ReadLine() != "") { }
				await client.GetStream().WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 {(found ? 200 : 404)} -\r\nContent-Length: {body?.Length ?? 0}\r\n\r\n{body}"));
			}
		});
		try {
			// The first image path has no entry in files, so its download fails with 404 and the
			// icon's button never appears.
			Assert.DoesNotContain("x = 13, y = 150", Play(Game + "\n\n"));
			files["/photo.txt"] = "http://m.elrano.example/icon.png";
			files["/icon.png"] = "PNG";
			// A tap at x 5 lies left of the button, which starts at x 13, so nothing opens yet.
			Assert.Contains("x = 13, y = 150", Play(Game + "\n\ntap 5 5"));
			Assert.DoesNotContain("open", output.ToString());
			Player.Frame("tap 100 300");
			Assert.EndsWith("open http://m.elrano.example/game\n", output.ToString());
		} finally {
			// The proxy is static, so it is restored even if an assertion fails.
			server.Stop();
			HttpClient.DefaultProxy = proxy;
		}
	}
}
