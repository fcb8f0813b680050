/* Shared header of the stand-in for MacroControl.dll (the HID/filter DLL of the suite): the
 * interface between the core (MacroControl/macrocontrol.c) and the device personalities
 * (MacroControl/<device>.c), one file per device family. */
#ifndef MACROCONTROL_DEVICE_H
#define MACROCONTROL_DEVICE_H

/* Answers one report written to the device. Fills reply and returns its length (64), or 0 when
 * the device sends no reply. */
typedef int (*mc_answer_fn)(const unsigned char *report, int len, unsigned char reply[64]);

/* Called from a constructor function of each personality file. */
void mc_register_device(int pid, mc_answer_fn answer);

#endif
