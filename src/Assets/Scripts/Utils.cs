/*
 * Scales coordinates from an 800×480 layout to the screen, so getX(400) at 1920 wide gives 960.
 */
using UnityEngine;

public class Utils {
    public static float getX(float valX) {
        float px = (valX / 800) * 100;
        return (px / 100) * Screen.width;
    }

    public static float getY(float valY) {
        float py = (valY / 480) * 100;
        return (py / 100) * Screen.height;
    }
}
