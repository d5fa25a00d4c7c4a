/*
 * Tests the image effects by what their OnRenderImage leaves on the destination texture: Blit
 * records the source and the material it drew through, and Material keeps every value set on it.
 * Effect sets the shader after Awake and runs one frame, so that Start has decided whether the
 * effect stays on.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Scene {
	static T Effect<T>(Shader shader) where T : ImageEffectBase, new() {
		var camera = Add<Camera>();
		var effect = camera.gameObject.AddComponent<T>();
		effect.shader = shader;
		Host.Frame(0.25f);
		return effect;
	}

	// What the camera's OnRenderImage drew into the destination: the source, through the returned material.
	static Material Render(Component effect) {
		RenderTexture source = new RenderTexture(), destination = new RenderTexture();
		effect.gameObject.SendMessage("OnRenderImage", source, destination);
		Assert.Same(source, destination.source);
		return destination.material;
	}

	[Theory]
	[InlineData(false, true, true, false)]
	[InlineData(true, false, true, false)]
	[InlineData(true, true, false, false)]
	[InlineData(true, true, true, true)]
	public void ImageEffectBase_StartTurnsOffWithoutImageEffectsOrASupportedShader(bool imageEffects, bool withShader, bool supported, bool enabled) {
		// Host.Reset sets this back to true before each test, so the value changed here reaches no
		// other case.
		SystemInfo.supportsImageEffects = imageEffects;
		var effect = Effect<ImageEffectBase>(withShader ? new Shader { isSupported = supported } : null);
		// Only the last row, with image effects and a supported shader, stays enabled after Start.
		Assert.Equal(enabled, effect.enabled);
	}

	[Fact]
	public void SepiaTone_BlitsThroughOneHiddenMaterialFromTheShaderMadeAnewAfterDisable() {
		var shader = new Shader();
		var sepia = Effect<SepiaToneEffect>(shader);
		var material = Render(sepia);
		Assert.Same(shader, material.shader);
		Assert.Equal(HideFlags.HideAndDontSave, material.hideFlags);
		Assert.Same(material, Render(sepia));
		sepia.enabled = false;
		// The enabled setter calls OnDisable, and under Object's == operator a destroyed material
		// compares equal to null.
		Assert.True(material == null);
		sepia.enabled = true;
		// Turning enabled back on calls no method, so the new material appears only with this
		// render.
		var remade = Render(sepia);
		Assert.NotSame(material, remade);
		Assert.True(remade != null);
	}

	[Fact]
	public void Grayscale_PutsRampTextureAndOffsetOnTheMaterialEachRender() {
		var gray = Effect<GrayscaleEffect>(new Shader());
		// Two different pairs show that the values are put on the material at each render.
		foreach (var (ramp, offset) in new[] { (new Texture(), 0.2f), (new Texture(), -0.1f) }) {
			gray.textureRamp = ramp;
			gray.rampOffset = offset;
			var material = Render(gray);
			Assert.Same(ramp, material.GetTexture("_RampTex"));
			Assert.Equal(offset, material.GetFloat("_RampOffset"));
		}
	}

	[Fact]
	public void TwirlAndVortex_PutAngleCenterAndRadiusOnTheMaterialAndBlit() {
		var twirl = Effect<TwirlEffect>(new Shader());
		var vortex = Effect<VortexEffect>(new Shader());
		twirl.angle = vortex.angle = 30;
		twirl.center = vortex.center = new Vector2(0.2f, 0.3f);
		twirl.radius = vortex.radius = new Vector2(0.4f, 0.6f);
		foreach (var material in new[] { Render(twirl), Render(vortex) }) {
			Assert.Equal(30, material.GetFloat("_Angle"));
			Assert.Equal(new Vector2(0.2f, 0.3f), material.GetVector("_Center"));
			Assert.Equal(new Vector2(0.4f, 0.6f), material.GetVector("_Radius"));
		}
	}
}
