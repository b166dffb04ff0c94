/*
 * Builds a line of text from scene glyph objects. Start looks up one object per supported
 * character by name into sim, then walks str and clones the matching glyph at a moving cursor.
 * Slots 0–32 hold uppercase letters, 33–42 digits, 43–53 punctuation and 54–86 lowercase letters,
 * and every clone index comes from those offsets.
 */
using UnityEngine;
public class CreateWords : MonoBehaviour
{
    /// <summary>
    /// Filled by name lookup in Start; GameObject.Find returns null when no active object has the
    /// name, so each glyph object must be present in the scene.
    /// </summary>
    public GameObject[] sim = new GameObject[100];
    float X;
    float Y = 50f;
    /// <summary>
    /// Cursor step: each placed glyph and each space moves X right by this much, starting from X 0
    /// and Y 50.
    /// </summary>
    float plus = 0.75f;
    public string ALF;
    public string NUM;
    public string SIMBL;
    public string ALFL;
    public string str;
    void Start()
    {
        ALF =  "АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯ";
        ALFL = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";
        NUM = "0123456789";
        SIMBL = ".,()-?:;!";
        str = "Мороз и солнце - день чудесный!";
        for(int i = 0; i < 33 ; i ++){
            string glyph = string.Empty;
            glyph += ALF[i];
            sim[i] = GameObject.Find(glyph);
        }
        for(int i = 33; i <= 42; i ++){
            string glyph = string.Empty;
            glyph +=NUM[i - 33];
            sim[i] = GameObject.Find(glyph);
        }
        sim[43] = GameObject.Find("point");
        sim[44] = GameObject.Find("comma");
        sim[45] = GameObject.Find("openBrace");
        sim[46] = GameObject.Find("closeBrace");
        sim[47] = GameObject.Find("dash");
        sim[48] = GameObject.Find("questionMark");
        sim[49] = GameObject.Find("colon");
        sim[50] = GameObject.Find("Point&Comma");
        sim[51] = GameObject.Find("exclamationMark");
        sim[52] = GameObject.Find("quotationMark");
        sim[53] = GameObject.Find("hyphen");
        for(int i = 54; i < 87 ; i ++){
            string glyph = string.Empty;
            glyph += ALFL[i - 54];
            sim[i] = GameObject.Find(glyph);
        }
        // Per character the groups are tried in order: lowercase, line break, uppercase, digit,
        // punctuation. check skips later groups once one matches, and a character matching none is
        // dropped without moving the cursor. Example: 'М' is ALF index 13, so sim[13] is cloned at
        // (0, 50) and X becomes 0.75; the next 'о' is ALFL index 15, so sim[69] is cloned.
        for(int i = 0; i < str.Length; i++){
            bool check = false;
            if(check == false && str[i] == ' '){
                X += plus;
            }
            if(check == false){
                for(int j = 0; j < 33 ; j ++){
                    if(str[i] == ALFL[j])
                    {
                        Instantiate(sim[j + 54],new Vector3(X, Y, 0), Quaternion.identity);
                        X += plus;
                        check = true;
                    }
                }
            }
            // '%' starts a new line: X goes back to 0 and Y drops by 1.25.
            if(check == false && str[i] == '%'){
                X = 0;
                Y -= 1.25f;
            }
            if(check == false){
                for(int j = 0; j < 33 ; j ++){
                    if(str[i] == ALF[j])
                    {
                        Instantiate(sim[j],new Vector3(X, Y, 0), Quaternion.identity);
                        X += plus;
                        check = true;
                    }
                }
            }
            if(check == false){
                for(int j = 0; j < 10 ; j ++){
                    if(str[i] == NUM[j])
                    {
                        Instantiate(sim[j + 33],new Vector3(X, Y, 0), Quaternion.identity);
                        X += plus;
                        check = true;
                    }
                }
            }
            if(check == false){
                // The nine SIMBL characters map to slots 43–51; for example '-' is index 4 and
                // clones sim[47].
                for(int j = 0; j < 9 ; j ++){
                    if(str[i] == SIMBL[j])
                    {
                        Instantiate(sim[j + 43],new Vector3(X, Y, 0), Quaternion.identity);
                        X += plus;
                        check = true;
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
    }
}
