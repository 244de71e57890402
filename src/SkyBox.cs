/*
 * Draws a cube-mapped sky. The constructor loads a fixed cube model and shader plus a cube texture
 * chosen by the caller. Draw binds that shader to every mesh part, scales the cube by size and
 * centres it on the camera position, so the sky keeps its distance as the camera moves. Levels
 * create one in populateLevel and assign it to game.Skybox.
 */
using Microsoft.Xna.Framework;  
using Microsoft.Xna.Framework.Content;  
using Microsoft.Xna.Framework.Graphics;  
  
namespace _3D_Platformer  
{  
    public class Skybox  
    {  
        #region Fields  
        private Model skyBox;  
        private TextureCube skyBoxTexture;  
        private Effect skyBoxEffect;  
        /// <summary>
        /// This is the uniform scale applied to the cube model on every draw.
        /// </summary>
        private float size = 10000;  
        #endregion  
  
        #region Constructor  
        public Skybox(string skyboxTexture, ContentManager Content)  
        {  
            skyBox = Content.Load<Model>("Skyboxes/cube");  
            skyBoxTexture = Content.Load<TextureCube>(skyboxTexture);  
            skyBoxEffect = Content.Load<Effect>("Shaders/Skybox");  
        }  
        #endregion  
  
        #region Draw  
        /// <summary>
        /// All shader parameters are rewritten on each call, and each name must exist in the loaded
        /// shader. mesh.Draw runs once per pass of the current technique.
        /// </summary>
        public void Draw(Matrix view, Matrix projection, Vector3 cameraPosition)  
        {  
            foreach (EffectPass pass in skyBoxEffect.CurrentTechnique.Passes)  
            {  
                foreach (ModelMesh mesh in skyBox.Meshes)  
                {  
                    foreach (ModelMeshPart part in mesh.MeshParts)  
                    {  
                        part.Effect = skyBoxEffect;  
                        part.Effect.Parameters["World"].SetValue(  
                            Matrix.CreateScale(size) *  
                            Matrix.CreateTranslation(cameraPosition));  
                        part.Effect.Parameters["View"].SetValue(view);  
                        part.Effect.Parameters["Projection"].SetValue(projection);  
                        part.Effect.Parameters["SkyBoxTexture"].SetValue(skyBoxTexture);  
                        part.Effect.Parameters["CameraPosition"].SetValue(cameraPosition);  
                    }  
                    mesh.Draw();  
                }  
            }  
        }  
        #endregion  
  
    }  
}  
