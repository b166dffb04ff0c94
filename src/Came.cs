/*
 * Moves the main camera and routes player input for the scene. Each fixed step it turns a left
 * click into either a walk target for the Player on "gg" or a block placement. It follows the
 * player horizontally inside the current location's window and spawns a pair of clouds on a timer.
 * It keeps the item bar pinned to the camera, and Escape quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Came : MonoBehaviour
{
    public GameObject gg;
    /// <summary>
    /// Block grid indexed [column, row, layer], where column and row are a world position divided
    /// by block_size and truncated; Create only reads layer 0.
    /// </summary>
    public GameObject[,,] vec = new GameObject[100000, 100, 10];
    public float block_size = 0.240008f;
    private float speed = 1f;
    public GameObject ItemBar;
    public GameObject Water;
    public bool HaveLever = true;
    private int[] posWX = new int[100];
    private int[] posWY = new int[100];
    private int[,] posW = new int[100000,1000];
    public GameObject Fire;
    public GameObject Stone;
    public GameObject Cold;
    public int BlockNumber;
    public GameObject CloudCity;
    public GameObject Cloud2ndLocation;
    private bool check = false;
    public int nowLocation;
    private bool us= false;
    private int cntW = 0;
    private int idW = 0;
    private int usForW = 0;
    /// <summary>
    /// Horizontal follow window per location, read with nowLocation as index; location 3 has equal
    /// bounds, so the camera never follows there.
    /// </summary>
    public float[] lloc = new float[100];
    public float[] rloc = new float[100];
    private int timeClouds = 0;
    private int posClouds = 0;
    private void Start()
    {
        // Fixed opening view; z of -10 keeps the camera in front of the 2D scene.
        transform.position = new Vector3(9.7f, 5.4f, -10f);
        lloc[0] = 9.8f;
        rloc[0] = 13.15f;
        lloc[1] = 66.4f;
        rloc[1] = 85.7f;
        lloc[2] = 123.48f;
        rloc[2] = 200.33f;
        lloc[3] = 229.3f;
        rloc[3] = 229.3f;
    }
    void Move()
    {
        // Strict bounds: once the player leaves the window the camera stays where it last was, and
        // only x ever changes here.
        if (gg.transform.position.x > lloc[nowLocation] && gg.transform.position.x < rloc[nowLocation])
        {
            transform.position = new Vector3(gg.transform.position.x, transform.position.y, -10);
        }
    }
    void dfs(int x, int y, int count_water)
    {
        Debug.Log(x);
        Debug.Log(y);
        posW[x, y] = 1;
        if (usForW == 0)
        {
            posWX[idW] = x;
            posWY[idW] = y;
            ++idW;
            if (cntW < count_water)
            {
                cntW = count_water;
            }
            if (x + 1 < 100000 && vec[x + 1, y, 0] == null && vec[x + 1, y, 2] == null && vec[x + 1, y, 4] == null && count_water + 1 < 30 && posW[x + 1, y] != 1)
            {
                dfs(x + 1, y, count_water + 1);
            }
            if (y - 1 > 3 && vec[x, y - 1, 0] == null && vec[x, y - 1, 2] == null && vec[x, y - 1, 4] == null && count_water + 1 < 30 && posW[x, y - 1] != 1)
            {
                dfs(x, y - 1, count_water + 1);
            }
            if (x - 1 > 0 && vec[x - 1, y, 0] == null && vec[x - 1, y, 2] == null && vec[x - 1, y, 4] == null && count_water + 1 < 30 && posW[x - 1, y] != 1)
            {
                dfs(x - 1, y, count_water + 1);
            }
            return;
        }
    }
    void Create()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (BlockNumber == 2)
        {
            // The cast truncates toward zero, so world x 1.2 gives 1.2 / 0.240008 = 4.99, which
            // becomes cell 4.
            int tx = (int)(ray.origin.x / block_size);
            int ty = (int)(ray.origin.y / block_size);
            if (vec[tx, ty, 0] != null)
            {
                // Spawns at the cell centre: for tx = 4, x is 4 * 0.240008 + 0.120004 = 1.080036,
                // with z -1 in front of the blocks.
                Instantiate(Fire, new Vector3(tx * block_size + block_size / 2, ty * block_size + block_size / 2, -1), Quaternion.identity);
            }
        }
    }
    void CreateClouds()
    {
        // Restarts the countdown checked in FixedUpdate.
        timeClouds = 0;
        // posClouds cycles 0 to 3, giving cloud heights of 8.7, 10, 8.2 and 9.5; each pair always
        // starts at x 130 and x 55.
        if (posClouds == 0)
        {
            Instantiate(CloudCity, new Vector2(130, 8.7f), Quaternion.identity);
            Instantiate(Cloud2ndLocation, new Vector2(55, 8.7f), Quaternion.identity);
        }
        else if (posClouds == 1)
        {
            Instantiate(CloudCity, new Vector2(130, 10), Quaternion.identity);
            Instantiate(Cloud2ndLocation, new Vector2(55, 10), Quaternion.identity);
        }
        else if (posClouds == 2)
        {
            Instantiate(CloudCity, new Vector2(130, 8.2f), Quaternion.identity);
            Instantiate(Cloud2ndLocation, new Vector2(55, 8.2f), Quaternion.identity);
        }
        else
        {
            Instantiate(CloudCity, new Vector2(130, 9.5f), Quaternion.identity);
            Instantiate(Cloud2ndLocation, new Vector2(55, 9.5f), Quaternion.identity);
        }
        ++posClouds;
        posClouds %= 4;
    }
    private void FixedUpdate()
    {
        float x = Input.mousePosition.x;
        float y = Input.mousePosition.y;
        if (Input.GetMouseButtonDown(0))
        {
            float l, r, d, u;
            // Box relative to the camera, x +4.84 to +9.4 and y +4.1 to +5.05, around where the
            // item bar sits (see the +6.7, +4.6 offset below); clicks inside it do not move the
            // player.
            l = transform.position.x + 4.84f;
            d = transform.position.y + 4.1f;
            r = transform.position.x + 9.4f;
            u = transform.position.y + 5.05f;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            float tx = ray.origin.x;
            float ty = ray.origin.y;
            if (!(tx >= l && tx <= r && ty >= d && ty <= u))
            {
                // Switches the player from walking to a clicked object (set by ClickCome) to
                // walking to a point, with the ray's world x as target and y as height.
                gg.GetComponent<Player>().checkForMove = true;
                gg.GetComponent<Player>().chechClickForMove = false;
                gg.GetComponent<Player>().WTW = tx;
                gg.GetComponent<Player>().WTW1 = tx;
                gg.GetComponent<Player>().hight = ty;

            }
        }
        // Same press as above, so a click outside both areas both moves the player and tries
        // Create.
        if (Input.GetMouseButtonDown(0))
        {
            // Screen-pixel rectangle, not world units, so which area it covers depends on the
            // window size.
            if (!(x >= 521 && x <= 706 && y >= 366 && y <= 407))
            {
                Create();
            }
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
        Move();
        // Counts up to 300 and then spawns on the following step, which resets it, so clouds
        // appear every 301 fixed steps.
        if (timeClouds == 300)
        {
            CreateClouds();
        }
        else
        {
            ++timeClouds;
        }
        // Runs after Move, so the bar uses this step's camera position.
        ItemBar.transform.position = new Vector2(transform.position.x + 6.7f, transform.position.y + 4.6f);
    }
}
