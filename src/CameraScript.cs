using UnityEngine;
using UnityEngine.UI; //needed for UI

/// <summary>
/// Moves the camera over a strip of card sections laid out along x, with rows stacked 10 units
/// apart on y and the reference table at y = -9.
/// </summary>
public class CameraScript : MonoBehaviour
{
    //Working variables used by the randomize and reset functions
    private GameObject replace1;
    private GameObject replace2;
    /// <summary>
    /// Scratch fields shared by Randomize and Reset; they hold no state between calls.
    /// </summary>
    private Vector3 storedPosition;
    private int counter;
    private float coordinate;

    //These are the variables you create/create referances to, immediently under this comment
    public string Section;
    public Button Button1;
    public Button Button2;
    public Button Button3;
    public Button Button4;
    public Button Button5;
    public Button Button6;
    public Button Button7;
    public Button Button8;
    public Button Button9;
    public Button Button10;
    public Slider slider1;//produces random numbers from 1 to x
    public float randomizeHigh;
    public Text text1;
    public Slider slider2; //produces random numbers from y to x
    public float randomizeLow;
    public Text text2;
    public Slider slider3; //creates possible y-coordinates
    public float row;
    public Text text3;
    private int Section1X;
    private int Section2X;
    private int Section3X;
    private int Section4X;
    private int Section5X;
    private int Section6X;
    private int Section7X;
    public int cardNumber;
    public Text cardNumberText;

    // This is called at the start of the first frame when the script is loaded
    // You can use this to set default variables or call functions at the start
    void Start()
    {
        Section = "Element";
        row = 1;
        //Values of each section's X coordinate
        Section1X = 0;
        // Section start x values; the arrow-key bounds in Update and the card positions in Reset
        // both depend on them, so change them together.
        Section2X = 900;
        Section3X = 1230;
        Section4X = 1455;
        Section5X = 1665;
        Section6X = 2205;
        Section7X = 2310;
        //First card needed for spawning the cards in the right order. Probably don't change this.
        cardNumber = 1;

        //These are the listeners necessary for the button to function properly.
        Button1.onClick.AddListener(() => { Button1Function(); });
        Button2.onClick.AddListener(() => { Button2Function(); });
        Button3.onClick.AddListener(() => { Button3Function(); });
        Button4.onClick.AddListener(() => { Button4Function(); });
        Button5.onClick.AddListener(() => { Button5Function(); });
        Button6.onClick.AddListener(() => { Button6Function(); });
        Button7.onClick.AddListener(() => { Button7Function(); });
        Button8.onClick.AddListener(() => { Table(); });
        Button9.onClick.AddListener(() => { Reset(); });
        Button10.onClick.AddListener(() => { Randomize(); });
    }

    // This is called once very frame after Start() has finished
    // This is where you place values that need to be updated once per frame
    void Update()
    {
        //This listens for a click, the code only runs for the click, that way you aren't checking 24/7
        if (Input.GetMouseButtonDown(0))
        {
            UpdateText();
        }
        //This is so you can use click and drag to switch sliders
        if (Input.GetMouseButton(0))
        {
            UpdateText();
        }

        //General movement between the different sections
        if (Section != "Number")
        {
            //moves the camera up a row (y+10)
            if (Input.GetKeyDown("up") || Input.GetKeyDown("w"))
            {
                // Rows sit at y = 1, 11 and 21, so going up from the top row wraps to row 1. A
                // camera at the table (y = -9) still steps up by 10 to y = 1.
                if (transform.position.y != 21)
                {
                transform.position = new Vector3(transform.position.x, transform.position.y + 10, -10);
                }
                else
                {
                    transform.position = new Vector3(transform.position.x, 1, -10);
                }
            }

            //moves the camera down a row (y-10)
            if (Input.GetKeyDown("down") || Input.GetKeyDown("s"))
            {
                // Going down from row 1 wraps to the top row at y = 21.
                if (transform.position.y != 1)
                {
                transform.position = new Vector3(transform.position.x, transform.position.y - 10, -10);
                }
                else
                {
                    transform.position = new Vector3(transform.position.x, 21, -10);
                }
            }
            
            //moves the camera left a card (x-15)
            if (Input.GetKeyDown("left") || Input.GetKeyDown("a"))
            {
                // A card is 15 units wide, so a section's first card sits exactly at its start x.
                // Stepping left from there is blocked, which keeps the camera inside the section.
                if (transform.position.x != Section2X && transform.position.x != Section3X && transform.position.x != Section4X && transform.position.x != Section5X && transform.position.x != Section6X && transform.position.x != Section1X)
                {
                    // The y comes from row, not the current y, so a sideways step also returns the
                    // camera to the chosen row. For example, row 3 gives 1 + 10*2 = 21.
                    transform.position = new Vector3(transform.position.x - 15, 1+(10*(row-1)), -10);
                    cardNumber--;
                    UpdateText();
                }
            }

            //moves the camera right a card (x+15)
            if ((Input.GetKeyDown("right") || Input.GetKeyDown("d")) && (!(transform.position.x == Section2X-15) && !(transform.position.x == Section3X-15) && !(transform.position.x == Section4X-15) && !(transform.position.x == Section5X-15) && !(transform.position.x == Section6X-15) && !(transform.position.x == Section7X-15)))
            {
                transform.position = new Vector3(transform.position.x + 15, 1 + (10 * (row - 1)), -10);
                cardNumber++;
                UpdateText();
            }
        }
        //does the numerical exception
        else
        {
            //moves to the next number
            if (Input.GetKeyDown("right") || Input.GetKeyDown("d") || Input.GetKeyDown("up") || Input.GetKeyDown("w"))
            {
                // In Number the camera never moves; only cardNumber changes, within the range 0 to
                // 6.
                if(cardNumber != 6)
                {
                    cardNumber++;
                    UpdateText();
                }
            }

            //moves to the previous number
            if (Input.GetKeyDown("left") || Input.GetKeyDown("a")|| Input.GetKeyDown("down")|| Input.GetKeyDown("s"))
            {
                if (cardNumber != 0)
                {
                    cardNumber--;
                    UpdateText();
                }
            }
        }

        //for table access
        if (Input.GetKeyDown("q"))
        {
            Table();
        }

        //for randomize
        if (Input.GetKeyDown("r"))
        {
            Randomize();
        }

        //for reset
        if (Input.GetKeyDown("e"))
        {
            Reset();
        }

        //hot keys for each section
        if (Input.GetKeyDown("z"))
        {
            Button1Function();
        }
        if (Input.GetKeyDown("x"))
        {
            Button2Function();
        }
        if (Input.GetKeyDown("c"))
        {
            Button3Function();
        }
        if (Input.GetKeyDown("v"))
        {
            Button4Function();
        }
        if (Input.GetKeyDown("b"))
        {
            Button5Function();
        }
        if (Input.GetKeyDown("n"))
        {
            Button6Function();
        }
        if (Input.GetKeyDown("m"))
        {
            Button7Function();
        }
        //These help drop us back in the right place and set the sliders accordingly
        if (Input.GetKeyDown("1"))
        {
            row = 1;
            // The slider is set as well as row, because UpdateText reads row back from slider3 and
            // would otherwise overwrite it.
            slider3.GetComponent<Slider>().value = 1;
            UpdateText();
        }
        if (Input.GetKeyDown("2"))
        {
            row = 2;
            slider3.GetComponent<Slider>().value = 2;
            UpdateText();
        }
        if (Input.GetKeyDown("3"))
        {
            row = 3;
            slider3.GetComponent<Slider>().value = 3;
            UpdateText();
        }
    }

    //functions start here

    /*there is not much different between this method and the one below, they just access a different section.
      The right ordered cards and the positons are assigned to them for easier access to the references*/
    public void Button1Function()
    {
        // Each section button keeps the current row, sets both sliders' ranges to that section's
        // card count, and restarts the count at card 1.
        transform.position = new Vector3(Section1X, 1 + (10 * (row - 1)), -10);
        Section = "Element";
        slider1.maxValue = 60;
        slider2.maxValue = 60;
        cardNumber = 1;
        UpdateText();
    }
    public void Button2Function()
    {
        transform.position = new Vector3(Section2X, 1 + (10 * (row - 1)), -10);
        Section = "Monoatomic";
        slider1.maxValue = 22;
        slider2.maxValue = 22;
        cardNumber = 1;
        UpdateText();
    }
    public void Button3Function()
    {
        transform.position = new Vector3(Section3X, 1 + (10 * (row - 1)), -10);
        Section = "Monatomic";
        slider1.maxValue = 15;
        slider2.maxValue = 15;
        cardNumber = 1;
        UpdateText();
    }
    public void Button4Function()
    {
        transform.position = new Vector3(Section4X, 1 + (10 * (row - 1)), -10);
        Section = "VariableCharge";
        slider1.maxValue = 14;
        slider2.maxValue = 14;
        cardNumber = 1;
        UpdateText();
    }
    public void Button5Function()
    {
        transform.position = new Vector3(Section5X, 1 + (10 * (row - 1)), -10);
        Section = "Polyatomic";
        slider1.maxValue = 36;
        slider2.maxValue = 36;
        cardNumber = 1;
        UpdateText();
    }
    public void Button6Function()
    {
        transform.position = new Vector3(Section6X, 1 + (10 * (row - 1)), -10);
        Section = "StrongAcid";
        slider1.maxValue = 7;
        slider2.maxValue = 7;
        cardNumber = 1;
        UpdateText();
    }
    public void Button7Function()
    {
        transform.position = new Vector3(Section7X, 1 + (10 * (row - 1)), -10);
        Section = "Number";
        slider1.maxValue = 6;
        slider2.maxValue = 6;
        // The Number section counts from 0, unlike the others.
        cardNumber = 0;
        UpdateText();
    }
    //This randomize function randomizes all the cards in the current section the camera is in
    public void Randomize()
    {
        // Runs 100 random swaps. Cards are found by name, section name plus index, such as
        // "Element12".
        for (counter = 0; counter < 100; counter++)
        {
            // Random.Range with int arguments leaves out the upper bound, so each pick is an index
            // from randomizeLow+1 to randomizeHigh. Each swap exchanges whole positions, so every
            // card stays in some slot that was already taken.
            replace1 = GameObject.Find(Section + Random.Range((int)randomizeLow+1, (int)randomizeHigh+1)); //Finds two random gameobjects (cards) from the section
            replace2 = GameObject.Find(Section + Random.Range((int)randomizeLow+1, (int)randomizeHigh+1));
            storedPosition = replace1.transform.position;//Stores a card's x and y coordinates
            replace1.transform.position = replace2.transform.position;//Sets the coordinates of one to the other
            replace2.transform.position = storedPosition;//Sets the second to be the stored values
                                               //(This wasnt the easiest way to do it it allows the user to change the order the cards are placed in)
        }
    }

    //This function resets the cards to their original orders
    public void Reset()
    {
        // Card names run from 1 to slider1.maxValue, which the section buttons set to the
        // section's card count.
        for (counter = 1; counter <= slider1.maxValue; counter++) //Runs until it finishes or until the slider's value is reached
        {
            replace1 = GameObject.Find(Section + (counter)); //finds the cards in order to the set maximum
            if (Section == "Element")
            {
                // Card n goes back to start x + 15*(n-1) and keeps its y. For example, Monoatomic
                // card 3 goes to 900 + 30 = 930.
                coordinate = Section1X + 15*(counter-1);
                replace1.transform.position = new Vector2(coordinate, replace1.transform.position.y);
            }
            if (Section == "Monoatomic")
            {
                coordinate = Section2X + 15*(counter-1);
                replace1.transform.position = new Vector2(coordinate, replace1.transform.position.y);
            }
            if (Section == "Monatomic")
            {
                coordinate = Section3X + 15*(counter-1);
                replace1.transform.position = new Vector2(coordinate, replace1.transform.position.y);
            }
            if (Section == "VariableCharge")
            {
                coordinate = Section4X + 15*(counter-1);
                replace1.transform.position = new Vector2(coordinate, replace1.transform.position.y);
            }
            if (Section == "Polyatomic")
            {
                coordinate = Section5X + 15*(counter-1);
                replace1.transform.position = new Vector2(coordinate, replace1.transform.position.y);
            }
            if (Section == "StrongAcid")
            {
                coordinate = Section6X + 15*(counter-1);
                replace1.transform.position = new Vector2(coordinate, replace1.transform.position.y);
            }
            if (Section == "Number")
            {
                // Number cards are stacked on y instead of x, 0.72 apart starting from 2.28. For
                // example, card 3 goes to 2.28 - 1.44 = 0.84.
                coordinate = 2.28f - 0.72f * (counter-1);
                replace1.transform.position = new Vector2(replace1.transform.position.x, coordinate);
            }

        }
    }

    //This is called whenever a slider's value is needed or whenever something changes in general
    public void UpdateText()
    {
        // The total shown is the section size, not the slider's current value.
        cardNumberText.text = cardNumber + "/" + slider1.maxValue ; //Cards are numbered relative to their order in the section

        //Grabs slider values
        randomizeHigh = slider1.GetComponent<Slider>().value;
        //Assigns text to the value of the sliders
        text1.text = randomizeHigh.ToString();


        randomizeLow = slider2.GetComponent<Slider>().value;
        text2.text = randomizeLow.ToString();

        // row is always refreshed from slider3, so slider3 is where the row really lives.
        row = slider3.GetComponent<Slider>().value;
        text3.text = "Row " + row.ToString();
    }

    //This opens/closes the table
    public void Table()
    {
        // Toggles between the table height (-9) and the current row's height.
        if (transform.position.y == -9)
        {
            transform.position = new Vector3(transform.position.x, 1 + (10 * (row - 1)), -10);
        }                                                                             
        else
        {
            transform.position = new Vector3(transform.position.x, -9, -10);
        }
    }

    //Hopefully makes the game run a little better
    public class Example : MonoBehaviour
    {
        void Start()
        {
            //Caps the frame rate
            Application.targetFrameRate = 10;
        }
    }
}
