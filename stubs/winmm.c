/*
 * Stand-in for Windows' MCI sound device (winmm.dll), for running the program off Windows.
 * It plays no sound: it keeps, for each alias, the state that MCI would report for the commands
 * that MciMusic sends (open, play, stop, close, status mode, setaudio volume), and writes each
 * command it receives to stderr. Built as libwinmm.so beside the program by TouhouProcess2.csproj.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

/* MCI's error numbers for what this stand-in refuses */
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_OUT_OF_MEMORY 264

#define MAX_ALIASES 16
#define NAME_SIZE 64

/* one record per open alias; an empty name is a free record */
static struct
{
	char alias[NAME_SIZE];
	char mode[16];
	int volume;
} records[MAX_ALIASES];

static int find( const char *alias )
{
	for( int i = 0; i < MAX_ALIASES; i++ )
	{
		if( records[i].alias[0] != '\0' && strcmp( records[i].alias, alias ) == 0 ) { return i; }
	}
	return -1;
}

/* open "path" type mpegvideo alias A: the file must exist; backslashes are separators, as on Windows */
static int open_alias( const char *command )
{
	char path[4096] = "";
	const char *start = strchr( command, '"' );
	const char *end = start ? strchr( start + 1, '"' ) : NULL;
	const char *alias = strstr( command, " alias " );
	if( !end || !alias || end - start - 1 >= (long)sizeof( path ) ) { return MCIERR_UNRECOGNIZED_COMMAND; }
	alias += strlen( " alias " );
	if( strlen( alias ) == 0 || strlen( alias ) >= NAME_SIZE ) { return MCIERR_UNRECOGNIZED_COMMAND; }
	if( find( alias ) >= 0 ) { return MCIERR_DUPLICATE_ALIAS; }

	memcpy( path, start + 1, end - start - 1 );
	for( char *c = path; *c; c++ ) { if( *c == '\\' ) { *c = '/'; } }
	if( access( path, R_OK ) != 0 ) { return MCIERR_FILE_NOT_FOUND; }

	for( int i = 0; i < MAX_ALIASES; i++ )
	{
		if( records[i].alias[0] == '\0' )
		{
			strcpy( records[i].alias, alias );
			strcpy( records[i].mode, "stopped" );
			records[i].volume = 1000;
			return 0;
		}
	}
	return MCIERR_OUT_OF_MEMORY;
}

static int send_command( const char *command, char *buffer, int bufferSize )
{
	char verb[16] = "", alias[NAME_SIZE] = "", rest[32] = "";
	int volume;
	if( sscanf( command, "%15s", verb ) != 1 ) { return MCIERR_UNRECOGNIZED_COMMAND; }
	if( strcmp( verb, "open" ) == 0 ) { return open_alias( command ); }

	if( sscanf( command, "%*s %63s %31[^\n]", alias, rest ) < 1 ) { return MCIERR_UNRECOGNIZED_COMMAND; }
	int i = find( alias );
	if( i < 0 ) { return MCIERR_INVALID_DEVICE_NAME; }

	if( strcmp( verb, "play" ) == 0 ) { strcpy( records[i].mode, "playing" ); }
	else if( strcmp( verb, "stop" ) == 0 ) { strcpy( records[i].mode, "stopped" ); }
	else if( strcmp( verb, "close" ) == 0 ) { records[i].alias[0] = '\0'; }
	else if( strcmp( verb, "status" ) == 0 && strcmp( rest, "mode" ) == 0 )
	{
		if( buffer && bufferSize > 0 ) { snprintf( buffer, bufferSize, "%s", records[i].mode ); }
	}
	else if( strcmp( verb, "setaudio" ) == 0 && sscanf( rest, "volume to %d", &volume ) == 1 ) { records[i].volume = volume; }
	else { return MCIERR_UNRECOGNIZED_COMMAND; }
	return 0;
}

/* The one entry point that MciMusic imports. */
int mciSendString( const char *command, char *buffer, int bufferSize, void *callback )
{
	(void)callback;
	int result = command ? send_command( command, buffer, bufferSize ) : MCIERR_UNRECOGNIZED_COMMAND;
	const char *reply = result == 0 && buffer && bufferSize > 0 ? buffer : "";
	fprintf( stderr, "mci: %s -> %d%s%s\n", command ? command : "(null)", result, *reply ? " " : "", reply );
	return result;
}
