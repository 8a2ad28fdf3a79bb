#!/usr/bin/env bash
# Registers stubs/acroread/AcroRd32 as the PDF reader in Mono's registry (HKLM\SOFTWARE\Microsoft\Windows\
# CurrentVersion\App Paths\AcroRd32.exe, default value = the reader's path), where the program looks it up.
# Mono keeps HKLM under /etc/mono/registry, so run it as root.
set -e
reader="$(cd "$(dirname "$0")" && pwd)/AcroRd32"
csharp -e 'Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe").SetValue("", "'"$reader"'");'
