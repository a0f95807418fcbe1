/*
 * Update waits out delayTime, then calls CapturePic every internalTime seconds. Each call renders
 * every camera into one shared RenderTexture and keeps it in capPictures. OnDestroy makes each of
 * the first captures active, reads it back with ReadPixels and writes it to a randomly named file
 * under persistentDataPath.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Debug helper: after a startup delay, renders all cameras into a new texture every interval until
/// it holds maxPics of them, and writes up to three of them as files on destroy.
/// </summary>
public class CaptureScreenUtil : MonoBehaviour
{
	public List<RenderTexture> capPictures = new List<RenderTexture>();

	public float internalTime = 5;
	private float eachTimer = 0;
	private int width = 1280;
	private int height = 720;
	private int depth = 16;
	private int maxPics = 10;
	private float maxMemLimit = 30;
	private float delayTimer = 0;
	private float delayTime = 10;
	

    private RenderTextureFormat targetFormat;
	void Awake()
	{
		TestTextureFormat();
		Debug.LogError(targetFormat);
	}

	void TestTextureFormat()
	{
		// ARGB32 is used only when supported; otherwise targetFormat keeps its default value.
		if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGB32))
		{
			targetFormat =RenderTextureFormat.ARGB32;
		}
	}

	void Update()
	{
		// No captures happen until delayTime seconds have passed.
		if (delayTimer < delayTime)
		{
			delayTimer += Time.deltaTime;
			return;
		}
		eachTimer += Time.deltaTime;
		if (eachTimer > internalTime)
		{
			// Subtracting keeps the leftover time, so captures stay on an internalTime cadence.
			eachTimer -= internalTime;
			CapturePic();
		}

	}

	void CapturePic()
	{
		if (capPictures.Count >= maxPics)
		{
			return;
		}
		RenderTexture screenTexture = new RenderTexture(width, height, depth, targetFormat);
		Camera[] allCameras = Camera.allCameras;

		// 确保mainCamera在最底层首位push
		for (int i = 0; i < allCameras.Length; ++i)
		{
			// Swaps a camera named mainCamera to the front and one named uiCamera to the back. In
			// the shared texture the scene is then drawn first and the UI last, over it.
			if (allCameras[i].gameObject.name == "mainCamera")
			{
				Camera mainCamer = allCameras[i];
				allCameras[i] = allCameras[0];
				allCameras[0] = mainCamer;
			}

			if (allCameras[i].gameObject.name == "uiCamera")
			{
				Camera uiCameras = allCameras[i];
				allCameras[i] = allCameras[allCameras.Length - 1];
				allCameras[allCameras.Length - 1] = uiCameras;
			}
		}

		// All cameras render into the same texture. Their targets are reset afterwards so they
		// draw to the screen again.
		foreach (Camera currentCamera in allCameras)
		{
			currentCamera.targetTexture = screenTexture;
			currentCamera.Render();
		}
		capPictures.Add(screenTexture);
		foreach (Camera currentCamera in allCameras)
		{
			currentCamera.targetTexture = null;
		}

		Debug.LogError("截屏：" + capPictures.Count);
	}


	void OnDestroy()
	{
		Debug.LogError("正在保存图片");
		// Only the first three captures are saved. ReadPixels copies from RenderTexture.active, so
		// each texture is made active first, and the log shows how many milliseconds that readback
		// takes.
		for (int i = 0; i < capPictures.Count&&i<3; i++)
		{
			Texture2D picture = new Texture2D(capPictures[i].width, capPictures[i].height, TextureFormat.RGB24, false);
			RenderTexture.active = capPictures[i];

			System.DateTime startTime = System.DateTime.Now;
			picture.ReadPixels(new Rect(0, 0, capPictures[i].width, capPictures[i].height), 0, 0);

			System.DateTime endTime = System.DateTime.Now;
			Debug.LogError("readPixelsTime:" + (endTime - startTime).Milliseconds);

			FileStream file = File.Open(WELLANOFileUtil.CombinePath(Application.persistentDataPath, UnityEngine
				.Random
				.Range
					(0, 100000) + ".png"), FileMode.CreateNew);
			byte[] bytes = picture.EncodeToJPG();
			file.Write(bytes, 0, bytes.Length);
			file.Close();
		}
		
		// Restores the default render target.
		RenderTexture.active = null;
	}
}
