/*
 * Drives the example host in-process against the stub engine. Each test rebuilds the scene through
 * Program.Build from a script name and its name=value fields, then plays frames and clicks through
 * Program.Command or Program.Frame. It then checks the positions, colours and counts of the
 * objects left in the shared static scene. Build clears that scene and the started-coroutine
 * table, which is why every test begins with it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class JobTests {
	/// <summary>
	/// FindObjectsOfType walks the scene list in creation order, so copies come back in the order
	/// they were instantiated.
	/// </summary>
	static GameObject[] Named(string name) => GameObject.FindObjectsOfType<GameObject>().Where(g => g.name == name).ToArray();
	static float[] Xs(string name) => Named(name).Select(g => g.transform.position.x).ToArray();

	/// <summary>
	/// Commands are comma-separated; "1,click 452 300" plays one frame and then one held-click
	/// frame.
	/// </summary>
	static void Play(string commands, params string[] args) {
		Program.Build(args);
		foreach (var command in commands.Split(','))
			Program.Command(command);
	}

	static void At(string name, float x, float y, float z = 0) {
		var p = GameObject.Find(name).transform.position;
		Assert.Equal(new[] { x, y, z }, new[] { p.x, p.y, p.z }, (a, b) => Math.Abs(a - b) < 1e-4);
	}

	[Fact]
	public void Liikumine1RisesEachFrame() {
		Play("3", "liikumine1");
		At("liikumine1", 0, 0.3f);
	}

	[Theory]
	[InlineData("liikumine2", 0, "liikumislaius=1")]
	[InlineData("liikumine5", 2, "zmin=-1", "zmax=1", "samm=0.1")]
	public void TurnsAtBothBounds(string script, int axis, params string[] fields) {
		// Build sets each field on the most recently added script, so the script name has to come
		// before its fields.
		Program.Build(fields.Prepend(script).ToArray());
		float min = 0, max = 0;
		for (int i = 0; i < 60; i++) {
			Program.Frame();
			float p = GameObject.Find(script).transform.position[axis];
			(min, max) = (Math.Min(min, p), Math.Max(max, p));
		}
		// Both extremes start at 0, and each range allows up to 0.11 past the bound before the
		// turn is seen.
		Assert.InRange(max, 1, 1.11f);
		Assert.InRange(min, -1.11f, -1);
	}

	[Fact]
	public void Liikumine3TravelsTheEllipse() {
		Play("1", "liikumine3", "keskx=1", "kesky=2", "nurgasamm=1.5707964");
		At("liikumine3", 11, 2);
		Program.Frame();
		At("liikumine3", 1, 9);
	}

	[Fact]
	public void Liikumine4FollowsJuht() {
		Play("2", "liikumine1", "liikumine4", "juht=liikumine1", "nurgasamm=1.5707964");
		At("liikumine4", 0, 7.2f);
	}

	[Fact]
	public void NupuliikumineButtonsMoveLeftAndRight() {
		// A screen y of 585 counts from the bottom, so GUI.Button sees it as 600 − 585 = 15 from
		// the top.
		Play("click 20 585,click 20 585,click 320 585", "nupuliikumine");
		At("nupuliikumine", -1, 0);
	}

	[Fact]
	public void NupuliikumineCopyStandsAtHeightThreeWithItsOwnScript() {
		Play("click 320 585,click 220 585,click 320 585", "nupuliikumine");
		At("nupuliikumine", 2, 0);
		At("nupuliikumine(Clone)", 1, 3);
		// The clone is appended to the scene after the original, so the second script found must
		// sit on the clone, which shows Instantiate gave it its own copy.
		Assert.Equal(Named("nupuliikumine(Clone)").Single(), GameObject.FindObjectsOfType<nupuliikumine>()[1].gameObject);
	}

	[Fact]
	public void RuutudeloomineClickTurnsSquareRedAndDropsKera() {
		// Point 452 is 52 pixels right of centre, so the ray from the camera at z −10 crosses z 0
		// near x 1.0 (52 × tan 30° / 300 × 10).
		Play("1,click 452 300,click 320 585", "ruutudeloomine");
		Assert.Equal(new float[] { -5, -3, -1, 2, 4 }, Xs("Ruut(Clone)"));
		Assert.Equal(Color.red, Named("Ruut(Clone)")[3].renderer.material.color);
		At("Kera(Clone)", 1, 1);
	}

	[Fact]
	public void RuutudeloomineRedSquareOrMissDropsNoKera() {
		Play("1,click 452 300,click 452 300,click 400 500", "ruutudeloomine");
		Assert.Single(Named("Kera(Clone)"));
		Assert.Single(Named("Ruut(Clone)"), g => g.renderer.material.color == Color.red);
	}

	[Fact]
	public void Ruutudeloomine2ButtonMovesSquaresRightOfOrigin() {
		Play("1,click 320 585,click 320 585", "ruutudeloomine2");
		Assert.Equal(new float[] { -5, -3, -1, 3, 5 }, Xs("Ruut(Clone)"));
		Assert.All(Named("Ruut(Clone)"), g => Assert.Equal(Color.black, g.renderer.material.color));
	}

	[Fact]
	public void Ruutudeloomine3PlacesDownloadedPointsSkippingBlankLines() {
		// Port 0 lets the system choose a free port, and http_proxy sends the download to this
		// listener.
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://" + server.LocalEndpoint);
		Task.Run(() => {
			using var client = server.AcceptTcpClient();
			new StreamReader(client.GetStream()).ReadLine();
			// Only the request line is read; the body "1 0 2\n\n-3 4 0\n" is 6 + 1 + 7 = 14 bytes,
			// matching Content-Length, and holds the blank line to be skipped.
			client.GetStream().Write("HTTP/1.1 200 OK\r\nContent-Length: 14\r\n\r\n1 0 2\n\n-3 4 0\n"u8);
		});
		var output = new StringWriter();
		Console.SetOut(output);
		Play("2", "ruutudeloomine3");
		Assert.Equal("x=1 y=0, z=2\nx=-3 y=4, z=0\n", output.ToString());
		Assert.Equal(new[] { new Vector3(1, 0, 2), new Vector3(-3, 4, 0) }, Named("Ruut(Clone)").Select(g => g.transform.position));
		Assert.All(Named("Ruut(Clone)"), g => Assert.Equal(Color.black, g.renderer.material.color));
	}
}
