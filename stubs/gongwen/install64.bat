#!/bin/sh
# Stand-in for the vendor's install script of the document controls: registers them with regsvr32.
cd "$(dirname "$0")" && regsvr32 /s iWebOffice2006.ocx && regsvr32 /s iWebOffice2009.ocx
