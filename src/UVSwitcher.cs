/*
 * Steps a material's main texture offset through a grid of xTile by yTile cells, starting at a
 * random cell and moving one cell every cycleFrequency seconds.
 */
using System;

[Serializable]
public class UVSwitcher : UnityEngine.MonoBehaviour
{
    public float xOffset;
    public float yOffset;
    public int xTile;
    public int yTile;
    public float cycleFrequency;
    int xPos;
    int yPos;
    float timer;

    public UVSwitcher()
    {
        this.xTile = 2;
        this.yTile = 2;
        this.cycleFrequency = 0.5f;
    }

    public virtual void Start()
    {
        // Integer Random.Range excludes its maximum, so xPos falls in 0..xTile-1; on the default
        // 2x2 grid, cell (1,0) gives offset (0.5, 0).
        xPos = UnityEngine.Random.Range(0, xTile);
        yPos = UnityEngine.Random.Range(0, yTile);
        
        xOffset = xPos * (1.0f/xTile);
        yOffset = yPos * (1.0f/yTile);
        this.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(xOffset,yOffset));
    }

    public virtual void Update()
    {
        timer += UnityEngine.Time.deltaTime;
        if (timer >=cycleFrequency)
        {
            // Moves right along the row, and past the last column wraps to column 0 of the next
            // row; yPos wraps modulo yTile, so a 2x2 grid visits (0,0), (1,0), (0,1), (1,1) and
            // then repeats.
            xPos ++;
            if (xPos>=xTile )
            {
                xPos = 0;
                yPos ++;
                yPos %= yTile;
            }
            
            xOffset = xPos * (1.0f/xTile);
            yOffset = yPos * (1.0f/yTile);
            
            this.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(xOffset,yOffset));
            
            // The timer resets to zero instead of subtracting cycleFrequency, so any time past the
            // threshold is dropped.
            timer = 0;
        }
    }

    public virtual void Main()
    {
    }
}
