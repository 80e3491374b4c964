/*
 * Moves one sprite around a square path in a 500 by 500 window. Update advances a frame counter,
 * picks one of four directions from it and shifts the shared x and y fields by 4 pixels, then Draw
 * paints the texture with its top-left corner at that position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace game10{
  /// <summary>
  /// これはゲームのメイン クラスです。
  /// </summary>
  public class Game1 : Game
  {
    GraphicsDeviceManager gr;
    SpriteBatch sp;
    Texture2D om;
    int gtime;
    int mode;
    int x; int y;
    public Game1()
    {
      gr = new GraphicsDeviceManager(this);
      Content.RootDirectory = "Content";
      // The 500 by 500 back buffer holds the 400 pixel square that the sprite's corner traces.
      gr.PreferredBackBufferHeight = 500;
      gr.PreferredBackBufferWidth = 500;
    }

    /// <summary>
    /// ゲームが実行を開始する前に必要な初期化を行います。
    /// ここで、使用するサービスを問い合わせたり、必要なコンテンツを
    /// 読み込んだり、関連するグラフィック以外のコンポーネントを初期化したり
    /// することができます。
    /// </summary>
    protected override void Initialize()
    {
      gtime=0;
      x=0;
      y=0;
      base.Initialize();
    }

    /// <summary>
    /// LoadContent はゲームごとに一度呼ばれ、ここですべてのコンテンツを
    /// 読み込みます。
    /// </summary>
    protected override void LoadContent()
    {
      sp=new SpriteBatch(GraphicsDevice);
      om=Content.Load<Texture2D>("12");
    }
    /// <summary>
    /// UnloadContent はゲームごとに一度呼ばれます。
    /// </summary>
    protected override void UnloadContent()
    {
    }
    protected override void Update(GameTime gameTime)
    {
      // ゲームの終了条件をチェックします。
      if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
      {
        this.Exit();
      }
      // Wrapping to 1 rather than 0 keeps each cycle at 400 frames, 100 per mode, so each leg
      // moves 100 × 4 = 400 pixels and x and y return to 0.
      gtime++;
      if(gtime>400){
        gtime = 1;
      }
      mode=1;
      if(gtime>100){
        mode = 2;
      }
      if(gtime>200){
        mode = 3;
      }
      if(gtime>300){
        mode = 4;
      }
      // Modes move right, down, left, then up; frame 150, for example, gives mode 2, so y grows by
      // 4.
      if(mode==1){
        x += 4;
      }
      if(mode==2){
        y += 4;
      }
      if(mode==3){
        x -= 4;
      }
      if(mode==4){
        y -= 4;
      }

      base.Update(gameTime);
    }
    protected override void Draw(GameTime gameTime)
    {
      GraphicsDevice.Clear(Color.CornflowerBlue);
      sp.Begin();
      sp.Draw(om,new Vector2(x,y),Color.White);
      sp.End();
      base.Draw(gameTime);
    }
  }
}
