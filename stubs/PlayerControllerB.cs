// Stand-in for the game's player: its mouse wheel switches between four item slots.
namespace GameNetcodeStuff {
    public class PlayerControllerB {
        public int currentItemSlot;

        public void ScrollMouse_performed(float scroll) {
            if (scroll > 0f) {
                currentItemSlot = (currentItemSlot + 1) % 4;
            } else {
                currentItemSlot = (currentItemSlot + 3) % 4;
            }
        }
    }
}
