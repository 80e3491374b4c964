/*
 * Tests drive Game1 through the subclass G, which exposes one Update call as Step, reads private
 * int fields by reflection and counts frames. One test steps the game and checks its position at
 * each corner. The other holds Back on a virtual SDL controller before Run, then checks the window
 * size and how soon the game exited.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Xunit;

namespace game10{
  public class Game1Tests
  {
    class G : Game1
    {
      public int n;
      public void Step(){ Update(new GameTime()); }
      public int Get(string f){
        // GetField returns null for a missing name, so a renamed field fails here, as does a field
        // that is not an int.
        return (int)typeof(Game1).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
      }
      protected override void Update(GameTime t){
        base.Update(t);
        if(++n == 600) Exit(); // ends the test if Back does not
      }
    }
    const string sdl = "libSDL2-2.0.so.0";
    [DllImport(sdl)] static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
    [DllImport(sdl)] static extern IntPtr SDL_JoystickOpen(int index);
    [DllImport(sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr pad, int button, byte value);

    [Fact]
    public void MovesRoundA400PxSquare(){
      using var g = new G();
      foreach(var (x, y) in new[]{ (400, 0), (400, 400), (0, 400), (0, 0) }){
        // Each leg is 100 steps, so the test expects 4 px per step, e.g. from (0,0) to (400,0).
        for(int i = 0; i < 100; i++) g.Step();
        Assert.Equal((x, y), (g.Get("x"), g.Get("y")));
      }
    }

    [Fact]
    public void StartsAndQuitsOnBack(){
      using var g = new G();
      // The value SDL_JoystickAttachVirtual returns is passed straight to SDL_JoystickOpen as the
      // device index.
      var pad = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1 /* game controller */, 6, 15, 0));
      SDL_JoystickSetVirtualButton(pad, 4 /* Back */, 1);
      g.Run();
      Assert.Equal(500, g.GraphicsDevice.PresentationParameters.BackBufferWidth);
      Assert.Equal(500, g.GraphicsDevice.PresentationParameters.BackBufferHeight);
      // Only 1 to 10 frames are allowed, far below the 600-frame fallback, so passing shows that
      // Back ended the game.
      Assert.InRange(g.n, 1, 10);
    }
  }
}
